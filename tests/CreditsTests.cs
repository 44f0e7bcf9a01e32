using Xunit;

public class CreditsTests
{
    [Fact]
    public void CreditsRunTheirTimelineBackToTheMenu()
    {
        using var play = new Play(4);
        float at = 0;
        float When(System.Func<bool> shown) => at += play.Until(shown, 100);
        // A frame runs up to a second of game time at the tests' speed.
        Assert.InRange(When(() => play.Saw("sound muzyka plays")), 0.95f, 2.1f);
        Assert.InRange(When(() => Play.Shown("tekst")), 2.95f, 4.1f);
        Assert.InRange(When(() => Play.Shown("creditsy")), 18.45f, 19.6f);
        Assert.InRange(When(() => Play.Shown("koniec")), 76.95f, 78.1f);
        Assert.InRange(When(() => Play.Scene == 0), 83.45f, 84.6f);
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
