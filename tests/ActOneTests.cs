/*
 * These tests drive RouletteGame in scene 2 through the Play host. They advance frames with Run
 * and Until, read and set the script's private fields by name, and check which objects show, the
 * typed text, the animations played and the last discord line. ToTheChoice plays the opening up to
 * the choice panel wybor. Shoot then overrides the drawn chambers before firing, so each test
 * decides whether a shot is a blank or live. Until returns the time waited, and several tests
 * bound it.
 */
using UnityEngine;
using Xunit;

public class ActOneTests
{
    /// <summary>
    /// An expression-bodied property, so each read looks the script up again. After a restart it
    /// finds the current instance.
    /// </summary>
    static RouletteGame Game => Play.Script<RouletteGame>();

    /// <summary>Plays the opening to the choice menu; returns the captor's lines.</summary>
    static System.Collections.Generic.List<string> ToTheChoice(Play play)
    {
        var lines = new System.Collections.Generic.List<string>();
        // The opening has about 8 seconds of lead-in before the first line (see the first test),
        // so 12 leaves room.
        play.Until(() => Play.Shown("dialogbox"), 12);
        while (Play.Shown("dialogbox"))
        {
            // Nonempty text means typing of the next line has begun, and fullText already holds
            // the whole line.
            play.Until(() => Play.Text("dialogtxt") != "", 2);
            lines.Add((string)Play.Field(Game, "fullText"));
            // Space may come before typing ends, so the screen only has to show a prefix of
            // fullText.
            Assert.StartsWith(Play.Text("dialogtxt"), lines[^1]);
            // Space moves on. The loop ends once the box hides after the last line.
            play.Run("key Space");
        }
        play.Until(() => Play.Shown("wybor"), 15);
        return lines;
    }

    /// <summary>Sets the chamber about to fire and the loaded one, then aims and fires.</summary>
    static void Shoot(Play play, string target, float chamber, float loaded)
    {
        // Writing both fields after the round has drawn them fixes the outcome. Different values
        // (1 and 6) give a blank, and equal values (3 and 3) fire.
        Play.SetField(Game, "naboj", chamber);
        Play.SetField(Game, "naboj_wybrany", loaded);
        // Picking a target only opens the aiming menu (see CancelPutsTheChoiceBack), and strzel
        // fires.
        play.Run("click RouletteGame." + target, "click RouletteGame.strzel");
    }

    /// <summary>
    /// pioruny starts at 3, and piorun1 to piorun3 show one icon per owed shot.
    /// </summary>
    static float Owed => (float)Play.Field(Game, "pioruny");

    [Fact]
    public void OpeningSavesTypesTheCaptorsLinesAndStartsTheRound()
    {
        using var play = new Play(2, 0);
        // A tenth of a second is enough for the save to be written, and this scene stores Akt 1.
        play.Run("wait 0.1");
        Assert.Equal(1f, JsonUtility.FromJson<ZapisGry>(play.Saved("zapis_gry.json")).Akt);
        // The box shows 7.95 to 9.05 seconds in, which is the lead-in plus the lateness of the
        // frame.
        Assert.InRange(play.Until(() => Play.Shown("dialogbox")), 7.95f, 9.05f);
        var lines = ToTheChoice(play);
        Assert.Equal(18, lines.Count);
        // A set of the 18 lines that still holds 18 proves that no line was typed twice.
        Assert.Equal(18, new System.Collections.Generic.HashSet<string>(lines).Count);
        Assert.Equal(("Oh witaj, to ja Zesty Arab", "Życze miłej zabawy!"), (lines[0], lines[17]));
        Assert.True(play.Saw("telewizor plays telewizor"));
        Assert.True(Play.Shown("piorun1") && Play.Shown("piorun2") && Play.Shown("piorun3"));
        Assert.Equal(3f, Owed);
        // The loaded chamber is drawn from 1 to 6, while the chamber about to fire starts at 1.
        Assert.InRange((float)Play.Field(Game, "naboj_wybrany"), 1f, 6f);
        Assert.Equal(1f, (float)Play.Field(Game, "naboj"));
    }

    [Fact]
    public void BlankSelfShotPaysAndTakesAnOwedShot()
    {
        using var play = new Play(2);
        ToTheChoice(play);
        Shoot(play, "wsiebie", 1, 6);
        // The panel hides while the shot plays out and comes back within 8 seconds.
        Assert.False(Play.Shown("wybor"));
        play.Until(() => Play.Shown("wybor"), 8);
        // pieniadze is static and read straight off the class. A blank self shot pays 3000 to
        // 8999.
        Assert.InRange(RouletteGame.pieniadze, 3000f, 8999f);
        // One owed shot is paid: 3 becomes 2, piorun3 hides, and the cylinder moves on from
        // chamber 1 to 2.
        Assert.Equal(2f, Owed);
        Assert.False(Play.Shown("piorun3"));
        Assert.Equal(2f, (float)Play.Field(Game, "naboj"));
        // The discord line embeds the exact amount.
        Assert.Equal("discord: W Akcie I / Pieniądze: " + RouletteGame.pieniadze + "$ [akt1]", play.Last("discord"));
        Assert.False(RouletteGame.ShouldUpdate);
    }

    [Fact]
    public void LoadedSelfShotKills()
    {
        using var play = new Play(2);
        ToTheChoice(play);
        Shoot(play, "wsiebie", 3, 3);
        // smierc shows on the same frame as the click, and the death screen follows within 3
        // seconds.
        Assert.True(Play.Shown("smierc"));
        play.Until(() => Play.Shown("deathscreen"), 3);
        Assert.Equal("discord: W Akcie I / Zgon [smierc]", play.Last("discord"));
        Assert.False(RouletteGame.umarlI);
        // Escape on the death screen opens no pause menu.
        play.Run("key Escape");
        Assert.False(Play.Shown("menu"));
    }

    [Fact]
    public void KillingTheHostageEarlyPaysClearsOwedShotsAndReloads()
    {
        using var play = new Play(2);
        ToTheChoice(play);
        Shoot(play, "wprzeciwnika", 2, 2);
        Assert.True(play.Saw("przeciwnik plays death"));
        // The hostage's collidere body is knocked back with a z velocity of exactly -28.
        Assert.Equal(-28f, Play.Obj("collidere").GetComponent<Rigidbody>().velocity.z);
        play.Until(() => Play.Shown("okejka"), 8);
        // A live hit on the hostage pays 10000 to 22999 and clears every owed shot.
        Assert.InRange(RouletteGame.pieniadze, 10000f, 22999f);
        Assert.Equal(0f, Owed);
        play.Until(() => Play.Shown("wybor"), 8);
        // The next round starts over: 3 owed shots, chamber 1, and okejka hidden again.
        Assert.Equal((3f, 1f), (Owed, (float)Play.Field(Game, "naboj")));
        Assert.True(Play.Shown("piorun1") && Play.Shown("piorun3") && !Play.Shown("okejka"));
        // The next round puts collidere back exactly at krzeslospawn.
        Assert.Equal(Play.Obj("krzeslospawn").transform.position, Play.Obj("collidere").transform.position);
    }

    [Fact]
    public void BlankAtTheHostageLosesTheChanceAndItsPayout()
    {
        using var play = new Play(2);
        ToTheChoice(play);
        Shoot(play, "wprzeciwnika", 1, 3);
        play.Until(() => Play.Shown("wybor"), 8);
        // A blank at the hostage turns szansa_tak off and szansa_nie on, and pays nothing.
        Assert.True(Play.Shown("szansa_nie") && !Play.Shown("szansa_tak"));
        Assert.Equal(0f, RouletteGame.pieniadze);
        // A live hit at the hostage after that still pays 0.
        Shoot(play, "wprzeciwnika", 2, 2);
        play.Until(() => Play.Shown("wybor"), 15);
        Assert.Equal(0f, RouletteGame.pieniadze);
        // szansa_tak shows again a tenth of a second into the following round.
        play.Run("wait 0.1");
        Assert.True(Play.Shown("szansa_tak"));
    }

    [Fact]
    public void CancelPutsTheChoiceBack()
    {
        using var play = new Play(2);
        ToTheChoice(play);
        play.Run("click RouletteGame.wprzeciwnika");
        // Aiming at the hostage opens menustrzelania and dialogdwa and sets the static istereg.
        Assert.True(Play.Shown("menustrzelania") && Play.Shown("dialogdwa") && RouletteGame.istereg);
        play.Run("click RouletteGame.anuluj");
        Assert.True(Play.Shown("wybor") && !Play.Shown("menustrzelania") && !Play.Shown("dialogdwa"));
        Assert.False(RouletteGame.istereg);
        // Cancel plays a different pistol animation for each target: wpa for the hostage, and wsa
        // for oneself (checked below).
        Assert.True(play.Saw("pistolet plays wpa"));
        play.Run("click RouletteGame.wsiebie", "click RouletteGame.anuluj");
        Assert.True(play.Saw("pistolet plays wsa"));
    }

    [Fact]
    public void RoundEndingWithOwedShotsElectrocutesThenRestartsOrLeaves()
    {
        using var play = new Play(2);
        ToTheChoice(play);
        // With 4 and 4 the hostage is hit. When the closing box shows, pioruny still reads 3.
        Shoot(play, "wprzeciwnika", 4, 4);
        play.Until(() => Play.Shown("dialogbox"), 10);
        Assert.Equal(3f, Owed);
        // The captor's three closing lines must come in this order. Each is checked against
        // fullText once it starts typing.
        foreach (string line in new[] { "Jesteś żałosny", "Zginiesz najbardziej żałosną smiercią jaką idzie tutaj zginąć", "I wcale nie jest mi ciebie szkoda" })
        {
            play.Until(() => Play.Text("dialogtxt") != "", 2);
            Assert.Equal(line, (string)Play.Field(Game, "fullText"));
            play.Run("key Space");
        }
        Assert.True(Play.Shown("pradzenie") && !Play.Shown("dialogbox"));
        // The death screen follows 3.95 to 4.75 seconds after pradzenie shows.
        Assert.InRange(play.Until(() => Play.Shown("deathscreen"), 6), 3.95f, 4.75f);
        Assert.Equal("discord: W Akcie I / Pieniądze: " + RouletteGame.pieniadze + "$ [akt1]", play.Last("discord"));
        // The payout is kept until restart, which sets pieniadze back to 0.
        Assert.InRange(RouletteGame.pieniadze, 10000f, 22999f);
        play.Run("click RouletteGame.restart");
        Assert.Equal(0f, RouletteGame.pieniadze);
        play.Until(() => Play.Shown("wybor"), 8);
        // After the restart, the new round has 3 owed shots and chamber 1, and the discord line
        // shows 0$.
        Assert.Equal((3f, 1f), (Owed, (float)Play.Field(Game, "naboj")));
        Assert.Equal("discord: W Akcie I / Pieniądze: 0$ [akt1]", play.Last("discord"));
        Assert.False(RouletteGame.odrodzenieI);
        // The scene switches at the end of the frame, hence the wait before reading Play.Scene.
        play.Run("click RouletteGame.menu", "wait 0.1");
        Assert.Equal(0, Play.Scene);
    }

    [Fact]
    public void FiftyThousandWinsAndFaintsIntoActTwo()
    {
        using var play = new Play(2);
        ToTheChoice(play);
        // A blank self shot pays at least 3000, so 47000 is sure to reach 50000.
        RouletteGame.pieniadze = 47000;
        Shoot(play, "wsiebie", 1, 6);
        play.Until(() => Play.Shown("dialogbox"), 12);
        Assert.True(play.Saw("sound win plays"));
        // Four closing lines, each spaced through once its typing starts.
        for (int step = 0; step < 4; step++)
        {
            play.Until(() => Play.Text("dialogtxt") != "", 2);
            play.Run("key Space");
        }
        Assert.True(play.Saw("particles gas4p play") && play.Saw("kamera plays omdlenie"));
        Assert.True(Play.Shown("blackout2"));
        // Scene 3 loads 4.95 to 5.75 seconds after the last Space.
        Assert.InRange(play.Until(() => Play.Scene == 3, 8), 4.95f, 5.75f);
    }

    [Fact]
    public void ShootingTheCaptorWhileAimingAtTheHostageSilencesTheConfirmation()
    {
        using var play = new Play(2);
        ToTheChoice(play);
        // A tap on arab outside aiming has no effect.
        play.Run("tap arab");
        Assert.False(play.Saw("arabb plays upadek"));
        play.Run("click RouletteGame.wprzeciwnika", "tap arab");
        // While aiming at the hostage, a tap on arab shoots him: a fall, a death animation and a
        // shot sound.
        Assert.True(play.Saw("arabb plays upadek") && play.Saw("arab plays death") && play.Saw("sound strzal plays"));
        // After cancelling and then aiming at oneself, the confirmation stays hidden and its text
        // empty.
        play.Run("wait 0.5", "click RouletteGame.anuluj", "click RouletteGame.wsiebie", "wait 0.5");
        Assert.False(Play.Shown("dialogdwa"));
        Assert.Equal("", Play.Text("dialog2txt"));
    }

    [Fact]
    public void PauseSuspendsTheDialogueAndPanels()
    {
        using var play = new Play(2);
        play.Until(() => Play.Shown("dialogbox"), 12);
        play.Run("key Escape");
        // Escape during the dialogue hides the box, clears the static dialog flag, sets timeScale
        // to 0 and pauses tle's sound.
        Assert.True(Play.Shown("menu") && !Play.Shown("dialogbox") && !RouletteGame.dialog);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("sound paused", Play.Obj("tle").GetComponent<AudioSource>().ToString());
        play.Run("key Escape");
        Assert.True(!Play.Shown("menu") && Play.Shown("dialogbox") && RouletteGame.dialog);
        Assert.Equal(1f, Time.timeScale);
        // Space alone pages through the lines here, without waiting for any typing.
        while (Play.Shown("dialogbox"))
            play.Run("key Space");
        play.Until(() => Play.Shown("wybor"), 15);
        // While the choice panel is up, each Escape hides it and the next brings it back.
        play.Run("key Escape");
        Assert.False(Play.Shown("wybor"));
        play.Run("key Escape");
        Assert.True(Play.Shown("wybor"));
        play.Run("click RouletteGame.wsiebie", "key Escape");
        Assert.False(Play.Shown("menustrzelania"));
        // After GoToMainMenu, Escape and then Continue restore the aiming menu with the pause menu
        // hidden.
        play.Run("click menupauzy2.GoToMainMenu", "key Escape", "click menupauzy2.Continue");
        Assert.True(Play.Shown("menustrzelania") && !Play.Shown("menu"));
        play.Run("key Escape", "click menupauzy2.powortdomenu", "wait 0.1");
        Assert.Equal(0, Play.Scene);
    }
}
