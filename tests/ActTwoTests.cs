/*
 * These tests drive RouletteDuel in scene 3. The private float czescdialogu (Step) marks progress
 * and jumps to set values: 10 or 20 at the spin, 30 or 40 after a turn. Spin plays the opening to
 * the spin sound, then overwrites ktozaczyna before the dialogue resumes, so each test picks who
 * starts. Through is the general driver: it clicks the given button whenever the Ui prompt shows,
 * presses Space while a line types, and otherwise waits up to 30 seconds for either of those or
 * for the end condition.
 */
using System;
using UnityEngine;
using Xunit;

public class ActTwoTests
{
    static RouletteDuel Duel => Play.Script<RouletteDuel>();
    static float Step => (float)Play.Field(Duel, "czescdialogu");

    /// <summary>Plays the opening to the spin, then makes the captor (1) or the player (2) start.</summary>
    static void Spin(Play play, float starter)
    {
        // The starter is written after the spin sound and before dialogon returns. That value
        // decides whether Step goes to 10 or 20 (see the first test).
        Through(play, () => play.Saw("sound spin plays"));
        Play.SetField(Duel, "ktozaczyna", starter);
        play.Until(() => RouletteDuel.dialogon, 10);
    }

    /// <summary>Space through each line once it types, the button on each prompt, until done.</summary>
    static void Through(Play play, Func<bool> done, string button = "strzelsiebie")
    {
        // A line counts as typing only while dialogon is set and some text is on screen.
        bool Typing() => RouletteDuel.dialogon && Play.Text("dialogtxt") != "";
        while (!done())
        {
            if (Play.Shown("Ui"))
                play.Run("click RouletteDuel." + button);
            else if (Typing())
                play.Run("key Space");
            else
                play.Until(() => done() || Play.Shown("Ui") || Typing(), 30);
        }
    }

    [Fact]
    public void OpeningSavesWakesThePlayerAndSpinsForTheStarter()
    {
        using var play = new Play(3, 1);
        play.Run("wait 0.1");
        Assert.Equal(2f, JsonUtility.FromJson<ZapisGry>(play.Saved("zapis_gry.json")).Akt);
        // dialogon turns on 8.95 to 10.4 seconds in, and the wake-up animation is played starting
        // at 0.50.
        Assert.InRange(play.Until(() => RouletteDuel.dialogon), 8.95f, 10.4f);
        Assert.True(play.Saw("animator plays wstawaj nie udawaj from 0.50"));
        // Step 9 ends the opening. The box hides and the spin follows.
        Through(play, () => Step == 9);
        Assert.False(Play.Shown("dialogbox"));
        play.Until(() => RouletteDuel.dialogon, 12);
        float starter = (float)Play.Field(Duel, "ktozaczyna");
        // Starter 1 plays krecenie and sets Step to 10, while starter 2 plays krecenie2 and sets
        // it to 20.
        Assert.True(play.Saw(starter == 1 ? "rewolwer plays krecenie" : "rewolwer plays krecenie2"));
        Assert.Equal(starter == 1 ? 10f : 20f, Step);
    }

    [Fact]
    public void CaptorsTurnPassesTheRevolverAndResumesTheDialogue()
    {
        using var play = new Play(3);
        Spin(play, 1);
        // With the captor starting, the lines run to Step 17, where dialogon goes off for his
        // shot.
        Through(play, () => Step == 17);
        Assert.False(RouletteDuel.dialogon);
        play.Until(() => play.Saw("sound empty plays"), 1);
        play.Until(() => play.Saw("sound gundrop plays"), 3);
        // After the empty click, the first revolver body is thrown with a z velocity of -108.
        Assert.Equal(-108f, Play.Obj("rigidbodyrewolwer").GetComponent<Rigidbody>().velocity.z);
        // Dialogue resumes 3.95 to 4.5 seconds later at Step 30, and the cylinder has moved on to
        // chamber 2.
        Assert.InRange(play.Until(() => RouletteDuel.dialogon, 8), 3.95f, 4.5f);
        Assert.Equal(30f, Step);
        Assert.Equal(2f, (float)Play.Field(Duel, "naboj"));
    }

    [Fact]
    public void PlayersTurnShootsEmptyAndPassesTheRevolver()
    {
        using var play = new Play(3);
        Spin(play, 2);
        Through(play, () => Play.Shown("Ui"));
        // The prompt shows at Step 29 with the static moznastrzelac set.
        Assert.Equal(29f, Step);
        Assert.True(menupauzy3.moznastrzelac);
        play.Run("click RouletteDuel.strzelsiebie");
        // One click hides the prompt and clears moznastrzelac on the same frame.
        Assert.False(Play.Shown("Ui") || menupauzy3.moznastrzelac);
        play.Until(() => play.Saw("sound gundrop plays"), 3);
        // The second body takes over, thrown at +108, against the captor's -108.
        Assert.True(Play.Shown("rigidbodyrewolwer2") && !Play.Shown("rigidbodyrewolwer"));
        Assert.Equal(108f, Play.Obj("rigidbodyrewolwer2").GetComponent<Rigidbody>().velocity.z);
        play.Until(() => RouletteDuel.dialogon, 8);
        // After the player's turn, dialogue resumes at Step 40.
        Assert.Equal(40f, Step);
    }

    [Theory]
    [InlineData(1, "kamera plays gracz2final")]
    [InlineData(2, "kamera plays arabfinal")]
    public void SelfShotsToTheEndGiveTheFinalShotAndTheCredits(float starter, string finale)
    {
        using var play = new Play(3);
        Spin(play, starter);
        // Starter 1 ends on gracz2final and starter 2 on arabfinal, with naboj at 6.
        Through(play, () => play.Saw(finale));
        Assert.Equal(6f, (float)Play.Field(Duel, "naboj"));
        // The shot comes 12.75 to 13.2 seconds after the finale, and scene 4 loads 5.95 to 7.1
        // seconds after the shot.
        Assert.InRange(play.Until(() => play.Saw("sound strzal plays"), 15), 12.75f, 13.2f);
        Assert.InRange(play.Until(() => Play.Scene == 4, 8), 5.95f, 7.1f);
    }

    [Fact]
    public void ShootingTheCaptorClicksEmptyAndEndsInDeathThenRestartsOrLeaves()
    {
        using var play = new Play(3);
        Spin(play, 2);
        // Firing strzelaraba at every prompt reaches Step 175 with naboj at 7.
        Through(play, () => Step == 175, "strzelaraba");
        Assert.Equal(7f, (float)Play.Field(Duel, "naboj"));
        play.Until(() => Play.Text("dialogtxt") != "", 2);
        Assert.Equal("Wiedziałem że jesteś beznadziejny...", (string)Play.Field(Duel, "fullText"));
        play.Run("key Space");
        play.Until(() => Play.Shown("deathscreen"), 5);
        Assert.Equal("discord: W Akcie II / Zgon [smierc]", play.Last("discord"));
        play.Run("click RouletteDuel.restart");
        // After the restart the revolver shows within 3 seconds, both death flags are off, and a
        // new spin gives Step 10 or 20 with chamber 1.
        play.Until(() => Play.Shown("rewolwer"), 3);
        Assert.Equal("discord: W Akcie II [akt2]", play.Last("discord"));
        Assert.False(RouletteDuel.umarlII || RouletteDuel.odrodzenieII);
        Assert.False(Play.Shown("deathscreen"));
        play.Until(() => RouletteDuel.dialogon, 8);
        Assert.Contains(Step, new[] { 10f, 20f });
        Assert.Equal(1f, (float)Play.Field(Duel, "naboj"));
        play.Run("click RouletteDuel.wrocdomenu", "wait 0.1");
        Assert.Equal(0, Play.Scene);
    }

    [Fact]
    public void PauseSuspendsTheDialogueAndTheShootingPrompt()
    {
        using var play = new Play(3);
        play.Until(() => RouletteDuel.dialogon, 12);
        play.Run("key Escape");
        Assert.True(Play.Shown("menu") && !Play.Shown("dialogbox") && !RouletteDuel.dialogon);
        Assert.Equal(0f, Time.timeScale);
        // Pausing also pauses lampa's sound.
        Assert.Equal("sound paused", Play.Obj("lampa").GetComponent<AudioSource>().ToString());
        play.Run("key Escape");
        Assert.True(!Play.Shown("menu") && Play.Shown("dialogbox") && RouletteDuel.dialogon);
        Assert.Equal(1f, Time.timeScale);
        Spin(play, 2);
        Through(play, () => Play.Shown("Ui"));
        // Escape hides the prompt, and GoToMainMenu, Escape and Continue bring it back.
        play.Run("key Escape");
        Assert.False(Play.Shown("Ui"));
        play.Run("click menupauzy3.GoToMainMenu", "key Escape", "click menupauzy3.Continue");
        Assert.True(Play.Shown("Ui") && !Play.Shown("menu"));
        play.Run("key Escape", "click menupauzy3.powortdomenu", "wait 0.1");
        Assert.Equal(0, Play.Scene);
    }
}
