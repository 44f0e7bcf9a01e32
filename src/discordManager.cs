/*
 * Keeps Discord rich presence in step with the game. On start it creates the Discord client and
 * picks a status from the active scene's build index. Each frame it pumps the SDK callbacks and
 * polls static flags on RouletteGame and RouletteDuel, sends the matching status and clears each
 * flag it handles. Every status method builds an Activity with text, image keys and a start
 * timestamp of 0, then sends it with a callback that ignores the result. The client is disposed in
 * OnDisable.
 */
using Discord;
using UnityEngine;
using UnityEngine.SceneManagement;

public class discordManager : MonoBehaviour
{
    const long applicationId = 0;

    Discord.Discord discord;

    void Start()
    {
        // NoRequireDiscord asks the SDK not to require the Discord client to be running.
        discord = new Discord.Discord(applicationId, (ulong)Discord.CreateFlags.NoRequireDiscord);
        // Build indices 0 to 4 map to Menu, Las, akt1, akt2 and creditsy; any other index sends no
        // status at start.
        int scenka = SceneManager.GetActiveScene().buildIndex;
        if (scenka == 0)
        {
            Menu();
        }
        if (scenka == 1)
        {
            Las();
        }
        if (scenka == 2)
        {
            akt1();
        }
        if (scenka == 3)
        {
            akt2();
        }
        if (scenka == 4)
        {
            creditsy();
        }
    }
    void OnDisable()
    {
        // This relies on Start having created the client before the component is disabled.
        discord.Dispose();
    }
    public void Menu()
    {
        var activityManager = discord.GetActivityManager();
        var activity = new Activity
        {
            State = "W menu głownym",
            Details = "W menu",
            Assets =
            {
                LargeImage = "logo",
                LargeText = "Jacob Roulette"
            },
            Timestamps =
            {
                Start = 0
            }
        };

        activityManager.UpdateActivity(activity, res =>
        {
            return;
        });
    }
    /// <summary>
    /// Same layout as Menu with a different state line; nothing in this class calls it.
    /// </summary>
    public void Ustawienia()
    {
        var activityManager = discord.GetActivityManager();
        var activity = new Activity
        {
            State = "W ustawieniach",
            Details = "W menu",
            Assets =
            {
                LargeImage = "logo",
                LargeText = "Jacob Roulette"
            },
            Timestamps =
            {
                Start = 0
            }
        };

        activityManager.UpdateActivity(activity, res =>
        {
            return;
        });
    }
    public void Las()
    {
        var activityManager = discord.GetActivityManager();
        var activity = new Activity
        {
            State = "Zwiedza Las",
            Details = "W Lesie",
            Assets =
            {
                LargeImage = "las",
                SmallImage = "logo",
                LargeText = "Las",
                SmallText = "Jacob Roulette"
            },
            Timestamps =
            {
                Start = 0
            }
        };

        activityManager.UpdateActivity(activity, res =>
        {
            return;
        });
    }
    public void akt1()
    {
        var activityManager = discord.GetActivityManager();
        var activity = new Activity
        {
            State = "Pieniądze: " + RouletteGame.pieniadze + "$",
            Details = "W Akcie I",
            Assets =
            {
                LargeImage = "akt1",
                SmallImage = "logo",
                LargeText = "Akt I",
                SmallText = "Jacob Roulette"
            },
            Timestamps =
            {
                Start = 0
            }
        };

        activityManager.UpdateActivity(activity, res =>
        {
            return;
        });
    }
    public void akt2()
    {
        var activityManager = discord.GetActivityManager();
        var activity = new Activity
        {
            Details = "W Akcie II",
            Assets =
            {
                LargeImage = "akt2",
                SmallImage = "logo",
                LargeText = "Akt II",
                SmallText = "Jacob Roulette"
            },
            Timestamps =
            {
                Start = 0
            }
        };

        activityManager.UpdateActivity(activity, res =>
        {
            return;
        });
    }
    public void smiercI()
    {
        var activityManager = discord.GetActivityManager();
        var activity = new Activity
        {
            State = "Zgon",
            Details = "W Akcie I",
            Assets =
            {
                LargeImage = "smierc",
                SmallImage = "logo",
                LargeText = "Smierc",
                SmallText = "Jacob Roulette"
            },
            Timestamps =
            {
                Start = 0
            }
        };

        activityManager.UpdateActivity(activity, res =>
        {
            return;
        });
    }
    public void smiercII()
    {
        var activityManager = discord.GetActivityManager();
        var activity = new Activity
        {
            State = "Zgon",
            Details = "W Akcie II",
            Assets =
            {
                LargeImage = "smierc",
                SmallImage = "logo",
                LargeText = "Smierc",
                SmallText = "Jacob Roulette"
            },
            Timestamps =
            {
                Start = 0
            }
        };

        activityManager.UpdateActivity(activity, res =>
        {
            return;
        });
    }
    public void creditsy()
    {
        var activityManager = discord.GetActivityManager();
        var activity = new Activity
        {
            State = "Płacze przy creditsach",
            Details = "W creditsach",
            Assets =
            {
                LargeImage = "logo",
                LargeText = "Jacob Roulette"
            },
            Timestamps =
            {
                Start = 0
            }
        };

        activityManager.UpdateActivity(activity, res =>
        {
            return;
        });
    }
    void Update()
    {
        // RunCallbacks has to run every frame so the SDK can process pending work such as the
        // UpdateActivity results.
        discord.RunCallbacks();

        // Each flag is cleared after its status is sent, so one raise gives one update. If several
        // flags are set in the same frame, the last branch wins; for example, umarlI and
        // odrodzenieI together send smiercI and then akt1.
        if (RouletteGame.ShouldUpdate == true)
        {
            akt1();
            RouletteGame.ShouldUpdate = false;
        }
        if (RouletteGame.umarlI == true)
        {
            smiercI();
            RouletteGame.umarlI = false;
        }
        if (RouletteDuel.umarlII == true)
        {
            smiercII();
            RouletteDuel.umarlII = false;
        }
        if (RouletteDuel.odrodzenieII == true)
        {
            RouletteDuel.odrodzenieII = false;
            akt2();
        }
        if (RouletteGame.odrodzenieI == true)
        {
            RouletteGame.odrodzenieI = false;
            akt1();
        }
    }
}
