/*
 * Checks the main menu scene through Play, which resets script statics, engine settings and the
 * save folder for each test and then drives the game with the same commands a player would use.
 * Every test starts at build index 0, sometimes with a saved act, clicks and waits, then checks
 * several things: printed screen lines, which objects are active, the active scene, and the save
 * file written. Disposing each Play fails the test if the engine logged any error.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MainMenuTests
{
    /// <summary>
    /// Act -1 makes Play write no save file, so the label for a missing save is expected, while
    /// acts 1 and 2 give continue labels carrying that number.
    /// </summary>
    [Theory]
    [InlineData(-1, "(Nie ma żadnego zapisu gry)")]
    [InlineData(1, "Kontynuuj akt 1")]
    [InlineData(2, "Kontynuuj akt 2")]
    public void MenuShowsTheSaveLabelThenHidesTheIntro(float act, string label)
    {
        using var play = new Play(0, act);
        play.Run("wait 1", "show");
        Assert.True(play.Saw("  akt_text: \"" + label + "\""));
        Assert.True(play.Saw("kamera plays menu1"));
        Assert.Equal(CursorLockMode.None, Cursor.lockState);
        // Until fails after 60 game seconds by default, so the intro panel must hide within that
        // time.
        play.Until(() => !Play.Shown("panel"));
        Assert.False(Play.Shown("LOGO"));
        Assert.False(Play.Shown("ustawienia"));
        Assert.True(play.Saw("panel plays ukryj"));
    }

    [Fact]
    public void NewGameWarnsThenOverwritesTheSaveAndLoadsTheForest()
    {
        using var play = new Play(0, 2);
        play.Run("wait 0.1", "click MainMenu.pokaz_ostrzezenie");
        Assert.True(Play.Shown("ostrzezenie"));
        Assert.False(Play.Shown("menu_glowne"));
        play.Run("click MainMenu.anuluj");
        Assert.False(Play.Shown("ostrzezenie"));
        Assert.True(Play.Shown("menu_glowne"));
        // The warning must be reopened before nowagra, and the new game then writes act 0 over the
        // saved act 2.
        play.Run("click MainMenu.pokaz_ostrzezenie", "click MainMenu.nowagra");
        Assert.Equal(0f, JsonUtility.FromJson<ZapisGry>(play.Saved("zapis_gry.json")).Akt);
        Assert.True(Play.Shown("wczytywanie"));
        // Half a game second later the scene is still 0, so the load waits a little, then it must
        // reach scene 1 within 2 more seconds.
        play.Run("wait 0.5");
        Assert.Equal(0, Play.Scene);
        play.Until(() => Play.Scene == 1, 2);
    }

    /// <summary>
    /// Saved act 1 must load build index 2 and act 2 index 3, one above the act.
    /// </summary>
    [Theory]
    [InlineData(1, 2)]
    [InlineData(2, 3)]
    public void ContinueLoadsTheSavedAct(float act, int scene)
    {
        using var play = new Play(0, act);
        play.Run("wait 0.1", "click MainMenu.ContinueGame");
        Assert.True(Play.Shown("wczytywanie"));
        play.Until(() => Play.Scene == scene, 30);
    }

    [Fact]
    public void ContinueWithoutASaveDoesNothing()
    {
        // With no save file, continuing must neither show the loading screen nor change scene,
        // even after 15 game seconds.
        using var play = new Play(0);
        play.Run("wait 0.1", "click MainMenu.ContinueGame", "wait 15");
        Assert.Equal(0, Play.Scene);
        Assert.False(Play.Shown("wczytywanie"));
    }

    [Fact]
    public void QuitEndsTheGameAndTheBugReportOpensItsAddress()
    {
        // Reporting a bug must print its open command without quitting, and only QuitGame sets
        // Engine.Quit.
        using var play = new Play(0);
        play.Run("wait 0.1", "click MainMenu.zglosblad");
        Assert.True(play.Saw("open mailto:bugreport@studio.example"));
        Assert.False(Engine.Quit);
        play.Run("click MainMenu.QuitGame");
        Assert.True(Engine.Quit);
    }
}
