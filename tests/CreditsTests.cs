using Xunit;

public class CreditsTests
{
    [Fact]
    public void CreditsRunTheirTimelineBackToTheMenu()
    {
        using var play = new Play(4);
        // Each wait ends on the first frame past it, up to a third of a second late at the tests' speed.
        void After(float seconds, System.Func<bool> shown) => Assert.InRange(play.Until(shown, 100), seconds - 0.05f, seconds + 0.7f);
        After(1f, () => play.Saw("sound muzyka plays"));
        After(2f, () => Play.Shown("tekst"));
        After(15.5f, () => Play.Shown("creditsy"));
        After(58.5f, () => Play.Shown("koniec"));
        After(6.5f, () => Play.Scene == 0);
    }

    [Fact]
    public void EscapeSkipsToTheMenu()
    {
        using var play = new Play(4);
        play.Run("wait 4", "key Escape");
        Assert.True(play.Saw("sound muzyka stops"));
        play.Run("wait 0.1");
        Assert.Equal(0, Play.Scene);
    }
}
