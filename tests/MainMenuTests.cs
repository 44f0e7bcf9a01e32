using Xunit;

public class MainMenuTests
{
    [Theory]
    [InlineData(-1, "(Nie ma żadnego zapisu gry)")]
    [InlineData(1, "Kontynuuj akt 1")]
    [InlineData(2, "Kontynuuj akt 2")]
    public void MenuShowsTheSaveLabelThenHidesTheIntro(float act, string label)
    {
        using var play = new Play(0, act);
        play.Run("wait 1");
        Assert.Equal(label, Play.Text("akt_text"));
        Assert.True(play.Saw("kamera plays menu1"));
        Assert.Equal(UnityEngine.CursorLockMode.None, UnityEngine.Cursor.lockState);
        play.Until(() => !Play.Shown("panel"));
        Assert.False(Play.Shown("LOGO"));
        Assert.False(Play.Shown("ustawienia"));
        Assert.True(play.Saw("panel plays ukryj"));
    }
}
