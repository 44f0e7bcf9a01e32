/*
 * Checks the activity status line the game prints, once per scene a tenth of a game second after
 * it starts, and again after the settings button in the menu.
 */
using Xunit;

public class PresenceTests
{
    [Theory]
    [InlineData(0, "discord: W menu / W menu głownym [logo]")]
    [InlineData(1, "discord: W Lesie / Zwiedza Las [las]")]
    [InlineData(2, "discord: W Akcie I / Pieniądze: 0$ [akt1]")]
    [InlineData(3, "discord: W Akcie II [akt2]")]
    [InlineData(4, "discord: W creditsach / Płacze przy creditsach [logo]")]
    public void EachSceneSetsItsActivity(int scene, string activity)
    {
        using var play = new Play(scene);
        play.Run("wait 0.1");
        Assert.True(play.Saw(activity));
    }

    /// <summary>
    /// Saw matches any printed line, so the scene's first status line does not stop this later one
    /// from being found.
    /// </summary>
    [Fact]
    public void SettingsActivity()
    {
        using var play = new Play(0);
        play.Run("wait 0.1", "click discordManager.Ustawienia");
        Assert.True(play.Saw("discord: W menu / W ustawieniach [logo]"));
    }
}
