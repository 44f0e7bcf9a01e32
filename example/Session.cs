// Plays the loaded scene from the commands a player types (listed in README.md): frames run in real
// time, about 60 a second, and the commands press keys, click buttons, change controls and show the
// scene in between.
using System;
using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Wraps the engine loop with a real-time clock, so that Frame paces frames at about 60 a second,
/// while Run turns each typed command into input changes, messages and frames.
/// </summary>
public class Session
{
    /// <summary>Game seconds per real second; tests raise it to play faster.</summary>
    public float Speed = 1f;
    readonly Stopwatch clock = Stopwatch.StartNew();
    /// <summary>
    /// Clock reading in seconds at the end of the previous frame; it starts at 0, so the first
    /// frame counts the time since construction, up to the cap.
    /// </summary>
    double last;

    public Session(int buildIndex)
    {
        Scenes.Register();
        Engine.Load(buildIndex);
    }

    /// <summary>Runs one frame, about 1/60 s after the last; returns the seconds that passed, at most a
    /// third of a second, as Unity's maximum frame time.</summary>
    public float Frame()
    {
        // Sleeps only for what is left of the 1/60 s. For example, last = 1.000 and elapsed =
        // 1.010 give a 0.0067 s sleep. A frame that is already late does not sleep.
        double wait = last + 1.0 / 60 - clock.Elapsed.TotalSeconds;
        if (wait > 0)
            Thread.Sleep(TimeSpan.FromSeconds(wait));
        double now = clock.Elapsed.TotalSeconds;
        // Speed is applied before the cap. At Speed 10 a 1/60 s frame passes 0.167 game seconds,
        // and a two-second stall still passes only 0.333.
        float passed = (float)Math.Min((now - last) * Speed, 1 / 3.0);
        last = now;
        Engine.Frame(passed);
        return passed;
    }

    public void Wait(float seconds)
    {
        // Adds up the game seconds each frame returns, so the last frame may overshoot. A wait of
        // 0 runs no frame, and the loop stops early once the game quits.
        for (float t = 0; t < seconds && !Engine.Quit; t += Frame()) { }
    }

    /// <summary>Runs one command; false at quit.</summary>
    public bool Run(string line)
    {
        string[] words = Words(line);
        if (words.Length == 0)
            return true;
        string rest = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "quit":
                return false;
            case "wait":
                Wait(Number(rest));
                break;
            case "key":
                // The key is pressed before the frame, so GetKeyDown sees it there, and released
                // after it, so later frames see it up.
                Input.Press(Enum.Parse<KeyCode>(rest));
                Frame();
                Input.Release(Enum.Parse<KeyCode>(rest));
                break;
            case "hold":
                Hold(words);
                break;
            case "click":
                Click(rest);
                break;
            case "set":
                // The third word is the value. A name that matches no object gives null, which Set
                // reports.
                Set(Scenes.Find(rest), words.Length > 2 ? words[2] : "");
                break;
            case "tap":
                GameObject tapped = Scenes.Find(rest);
                // Only an object that is itself active takes the tap, and each of its scripts gets
                // OnMouseUpAsButton.
                if (tapped != null && tapped.activeSelf)
                    foreach (MonoBehaviour script in tapped.GetComponents<MonoBehaviour>())
                        Engine.Send(script, "OnMouseUpAsButton");
                break;
            case "add":
                if (Scenes.Add(rest) == null)
                    Engine.Output.WriteLine("no script " + rest);
                break;
            case "show":
                Show();
                break;
            default:
                Engine.Output.WriteLine("unknown command: " + line);
                break;
        }
        return true;
    }

    static string[] Words(string line)
    {
        // A quoted run becomes one word without its quotes. For example, set "a b" 0.5 gives set,
        // a b and 0.5.
        MatchCollection found = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)");
        var words = new string[found.Count];
        for (int i = 0; i < words.Length; i++)
            words[i] = found[i].Groups[1].Success ? found[i].Groups[1].Value : found[i].Value;
        return words;
    }

    /// <summary>
    /// The invariant culture makes 0.5 parse the same under any locale.
    /// </summary>
    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    /// <summary>hold Key… Axis=value… seconds</summary>
    void Hold(string[] words)
    {
        // Every word between the command and the last one is a key name or Axis=value, and the
        // last word is the seconds. For example, hold LeftShift Vertical=1 2 plays two seconds and
        // then releases LeftShift and sets Vertical back to 0, not to its earlier value.
        for (int i = 1; i < words.Length - 1; i++)
        {
            string[] axis = words[i].Split('=');
            if (axis.Length == 2)
                Input.SetAxis(axis[0], Number(axis[1]));
            else
                Input.Press(Enum.Parse<KeyCode>(words[i]));
        }
        Wait(Number(words[words.Length - 1]));
        for (int i = 1; i < words.Length - 1; i++)
        {
            string[] axis = words[i].Split('=');
            if (axis.Length == 2)
                Input.SetAxis(axis[0], 0f);
            else
                Input.Release(Enum.Parse<KeyCode>(words[i]));
        }
    }

    /// <summary>A UI button wired to a public method of a script in the scene, shown or hidden.</summary>
    static void Click(string target)
    {
        // The target is Type.Method. The first object in scene order that carries the script is
        // used, whether it is active or not.
        string[] parts = target.Split('.');
        Type type = typeof(MainMenu).Assembly.GetType(parts[0]);
        if (type != null && parts.Length == 2)
            foreach (GameObject o in Engine.Objects)
                if (o.GetComponent(type) is MonoBehaviour script && type.GetMethod(parts[1]) != null)
                {
                    Engine.Send(script, parts[1]);
                    return;
                }
        Engine.Output.WriteLine("no button for " + target);
    }

    static void Set(GameObject control, string value)
    {
        // The checks run slider, then toggle, then dropdown, and the first match on the object
        // takes the value.
        if (control?.GetComponent<Slider>() is Slider slider)
            slider.value = Number(value);
        else if (control?.GetComponent<Toggle>() is Toggle toggle)
            toggle.isOn = bool.Parse(value);
        else if (control?.GetComponent<TMP_Dropdown>() is TMP_Dropdown dropdown)
            dropdown.value = int.Parse(value);
        else
            Engine.Output.WriteLine("no control " + control?.name);
    }

    static void Show()
    {
        Engine.Output.WriteLine("scene " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
        foreach (GameObject o in Engine.Objects)
            if (o.activeSelf)
            {
                string shown = "";
                // Only components whose ToString is not empty are listed. A camera object, for
                // example, prints as "  name: fov 60".
                foreach (Component c in o.GetComponents<Component>())
                    if (c.ToString() != "")
                        shown += (shown == "" ? ": " : ", ") + c;
                Engine.Output.WriteLine("  " + o.name + shown);
            }
    }
}
