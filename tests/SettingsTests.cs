/*
 * Checks the settings screen end to end. It covers opening it from the menu, how each control is
 * applied to the engine and written to ustawienia.json, loading a saved file at start, the
 * defaults saved when no file exists, and returning to the menu. Engine effects are read from
 * printed lines, Screen.fullScreen, the camera's field of view and which objects are active.
 */
using UnityEngine;
using Xunit;

public class SettingsTests
{
    /// <summary>
    /// Every value here differs from the defaults saved on a first start, so a loaded file can be
    /// told apart from a fresh one.
    /// </summary>
    const string Saved = "{\"musicVolume\": 0.5, \"jakoscTekstur\": 1, \"jakoscCieni\": 2, \"antiAliasing\": 3, \"resolution\": 4, \"fullscreen\": true, \"fpsVisible\": true}";

    [Fact]
    public void EachControlAppliesAndSavesItsIndex()
    {
        using var play = new Play(0);
        play.Run("wait 0.1", "click MainMenu.ustawienia1");
        // The settings menu counts as open once minius is shown and the intro panel is hidden
        // again.
        play.Until(() => Play.Shown("minius") && !Play.Shown("panel"));
        Assert.False(Play.Shown("menu_glowne"));
        Assert.True(play.Saw("kamera plays menu2"));
        play.Run("click ustawienia.OpenSettings");
        Assert.True(Play.Shown("Ustawienia"));
        // Controls hold indices that map to applied values: texture index 2 prints mipmap limit 2,
        // resolution index 5 prints 800x600 and anti-aliasing index 1 prints 4.
        play.Run("set jakosctekstur 2", "set rozdzielczosc 5", "set fullscreen true", "set volumeslider 0.25",
            "set jakosccieni 2", "set antilesing 1", "set camerafov 90", "set fps true");
        foreach (string line in new[] { "texture mipmap limit 2", "resolution 800x600 windowed", "volume 0.25", "shadows Medium", "anti-aliasing 4" })
            Assert.True(play.Saw(line), line);
        Assert.True(Screen.fullScreen);
        Assert.Equal(90f, Play.Obj("kamera").GetComponent<Camera>().fieldOfView);
        Assert.True(Play.Shown("framespersecond"));
        // The file stores the control indices, not the applied values, so anti-aliasing is saved
        // as 1, not 4.
        var saved = JsonUtility.FromJson<UstawieniaGry>(play.Saved("ustawienia.json"));
        Assert.Equal((0.25f, 2, 2, 1, 5, true, true),
            (saved.musicVolume, saved.jakoscTekstur, saved.jakoscCieni, saved.antiAliasing, saved.resolution, saved.fullscreen, saved.fpsVisible));
        play.Run("set fps false");
        Assert.False(Play.Shown("framespersecond"));
    }

    [Fact]
    public void TheSavedFileIsLoadedAndAppliedOnStart()
    {
        using var play = new Play(0, settings: Saved);
        play.Run("wait 0.1");
        // The saved anti-aliasing index 3 is applied as 0, and resolution index 4 as 1024x768 full
        // screen.
        foreach (string line in new[] { "volume 0.5", "texture mipmap limit 1", "shadows Medium", "anti-aliasing 0", "resolution 1024x768 fullscreen" })
            Assert.True(play.Saw(line), line);
        Assert.True(Play.Shown("framespersecond"));
        Assert.Equal(4, Play.Obj("rozdzielczosc").GetComponent<TMPro.TMP_Dropdown>().value);
        // Loading keeps the index 3 on disk even though the applied value printed was 0.
        Assert.Equal(3, JsonUtility.FromJson<UstawieniaGry>(play.Saved("ustawienia.json")).antiAliasing);
    }

    [Fact]
    public void WithNoFileTheFirstStartSavesTheControls()
    {
        using var play = new Play(0);
        play.Run("wait 0.1");
        var saved = JsonUtility.FromJson<UstawieniaGry>(play.Saved("ustawienia.json"));
        // With no file, the first start writes the control defaults: volume 1, resolution index 0,
        // windowed and the frame counter hidden.
        Assert.Equal((1f, 0, false, false), (saved.musicVolume, saved.resolution, saved.fullscreen, saved.fpsVisible));
    }

    [Fact]
    public void ReturnPutsTheFovAndTheMenuBack()
    {
        using var play = new Play(0);
        play.Run("wait 0.1", "click MainMenu.ustawienia1");
        play.Until(() => Play.Shown("minius") && !Play.Shown("panel"));
        // CloseSettings hides the settings panel but leaves the settings menu up, so powrotdomenu
        // still works after it.
        play.Run("set camerafov 100", "click ustawienia.OpenSettings", "click ustawienia.CloseSettings");
        Assert.False(Play.Shown("Ustawienia"));
        Assert.True(Play.Shown("minius"));
        play.Run("click ustawienia.powrotdomenu");
        // The field of view is back at 60 right after the click, before the main menu reappears.
        Assert.Equal(60f, Play.Obj("kamera").GetComponent<Camera>().fieldOfView);
        play.Until(() => Play.Shown("menu_glowne") && !Play.Shown("panel"));
        Assert.False(Play.Shown("minius"));
        Assert.True(play.Saw("kamera plays menu1"));
    }
}
