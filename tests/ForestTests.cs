/*
 * These tests cover the forest scene, index 1: the wake-up dialogue, first-person movement with
 * playerCamera and the latarka light following gracz, the pause menu, the fps counter setting, and
 * the chaser arrab that ends the scene by loading scene 2. WakeUp pages through the ten fixed
 * lines, each spoken by Ty, and hands control over. The tests that move or pause start from that
 * point.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ForestTests
{
    static readonly string[] Lines =
    {
        "...", "Gdzie ja jestem?", "Ciemno jak w dupie murzyna", "Cały w krwi jestem", "Chyba zostałem postrzelony w brzuch",
        "Bateri w latarce też już prawie nie mam", "Kurwa", "Dobra siedząc na dupie nic nie zrobie",
        "Skoro już przeżyłem tyle to może szczęście usmiechnie sie domnie raz jeszcze", "Borze daj litości...",
    };

    static void WakeUp(Play play)
    {
        play.Until(() => Play.Shown("dialog"));
        // After the dialog shows, a tenth of a second passes before the first line is compared.
        play.Run("wait 0.1");
        foreach (string line in Lines)
        {
            Assert.Equal(("Ty", line), (Play.Text("postac"), Play.Text("text")));
            play.Run("key Space");
        }
    }

    [Fact]
    public void WakeUpDialogueHandsControlToThePlayer()
    {
        using var play = new Play(1);
        // The dialog shows 5.95 to 6.7 seconds in.
        Assert.InRange(play.Until(() => Play.Shown("dialog")), 5.95f, 6.7f);
        WakeUp(play);
        Assert.False(Play.Shown("dialog"));
        Assert.False(Play.Shown("kamera"));
        Assert.True(Play.Shown("gracz"));
        Assert.True(Play.Shown("hptexture"));
        Assert.Equal("53", Play.Text("hptext"));
        // Control starts with hptext showing 53 and bloodImage at alpha 0.47, to three places.
        Assert.Equal(0.47f, Play.Obj("bloodImage").GetComponent<Image>().color.a, 3);
    }

    [Fact]
    public void PlayerWalksRunsTurnsAndLooksWithinLimits()
    {
        using var play = new Play(1);
        WakeUp(play);
        Transform player = Play.Obj("gracz").transform, camera = Play.Obj("playerCamera").transform, light = Play.Obj("latarka").transform;
        Vector3 offset = light.position - camera.position;
        // Two seconds forward gives z 5.9 to 7.1, about 3 units a second. One second more with
        // LeftShift adds about 6.5 more (11.8 to 14.2), so running roughly doubles the speed.
        play.Run("hold Vertical=1 2");
        Assert.InRange(player.position.z, 5.9f, 7.1f);
        // The camera stays exactly 1.6 above the player, and the light keeps its starting offset
        // from the camera.
        Assert.Equal(0f, (camera.position - player.position - new Vector3(0f, 1.6f, 0f)).magnitude, 4);
        Assert.Equal(0f, (light.position - camera.position - offset).magnitude, 4);
        play.Run("hold Vertical=1 LeftShift 1");
        Assert.InRange(player.position.z, 11.8f, 14.2f);
        Assert.Equal(0f, player.position.y);
        // Mouse X turns the player body to the right, and the camera turns with it.
        play.Run("hold \"Mouse X=1\" 0.5");
        Vector3 facing = player.rotation * Vector3.forward;
        Assert.True(facing.x > 0.01f);
        Assert.Equal(0f, (camera.rotation * Vector3.forward - facing).magnitude, 4);
        // Eight seconds of Mouse Y stops the camera at a forward y of 0.7071, which is 45 degrees
        // up. The body stays level.
        play.Run("hold \"Mouse Y=1\" 8");
        Assert.Equal(0.7071f, (camera.rotation * Vector3.forward).y, 3);
        Assert.Equal(0f, (player.rotation * Vector3.forward).y, 4);
        // Two seconds later the light points the same way, checked to two places, and keeps its
        // offset.
        play.Run("wait 2");
        Assert.Equal(0f, (light.position - camera.position - offset).magnitude, 4);
        Assert.Equal(0.7071f, (light.rotation * Vector3.forward).y, 2);
    }

    [Fact]
    public void PauseMenuFreezesTheForestAndLeadsBackToTheMenu()
    {
        using var play = new Play(1);
        WakeUp(play);
        play.Run("key Escape");
        Assert.True(Play.Shown("menu"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("sound paused", Play.Obj("dialogSound").GetComponent<AudioSource>().ToString());
        // While paused the cursor is unlocked, and holding forward leaves the player at the
        // origin.
        Assert.Equal(CursorLockMode.None, Cursor.lockState);
        play.Run("hold Vertical=1 1");
        Assert.Equal(Vector3.zero, Play.Obj("gracz").transform.position);
        play.Run("key Escape");
        Assert.False(Play.Shown("menu"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        Assert.Equal("sound playing", Play.Obj("dialogSound").GetComponent<AudioSource>().ToString());
        // GoToMainMenu shows menu2, and Escape backs out of it to menu.
        play.Run("key Escape", "click menupauzy.GoToMainMenu");
        Assert.True(Play.Shown("menu2"));
        play.Run("key Escape");
        Assert.True(Play.Shown("menu") && !Play.Shown("menu2"));
        play.Run("click menupauzy.Continue");
        Assert.False(Play.Shown("menu"));
        Assert.Equal(1f, Time.timeScale);
        // powortdomenu shows loadingObject, and within 2 seconds scene 0 is loaded with timeScale
        // back at 1.
        play.Run("key Escape", "click menupauzy.GoToMainMenu", "click menupauzy.powortdomenu");
        Assert.True(Play.Shown("loadingObject"));
        play.Until(() => Play.Scene == 0 && Time.timeScale == 1f, 2);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void FpsCounterFollowsTheSettings(bool visible)
    {
        // The settings JSON sets fpsVisible. When the counter shows, its text is digits followed
        // by " fps".
        using var play = new Play(1, settings: "{\"fpsVisible\": " + (visible ? "true" : "false") + "}");
        play.Run("wait 1");
        Assert.Equal(visible, Play.Shown("fpscounter"));
        if (visible)
            Assert.Matches("^[0-9]+ fps$", Play.Text("FpsText"));
    }

    [Fact]
    public void ChaserComesAfterTwentySecondsCatchesThePlayerAndLoadsActOne()
    {
        using var play = new Play(1);
        // arrab appears 19.95 to 20.7 seconds in, more than 2 units from the player, and gets
        // within 2 units by the uderzenie sound.
        Assert.InRange(play.Until(() => Play.Shown("arrab")), 19.95f, 20.7f);
        Transform chaser = Play.Obj("arrab").transform, player = Play.Obj("gracz").transform;
        float start = Vector3.Distance(chaser.position, player.position);
        play.Until(() => play.Saw("sound uderzenie plays"), 10);
        Assert.InRange(Vector3.Distance(chaser.position, player.position), 0f, 2f);
        Assert.True(start > 2f);
        // On the catch, kamera replaces playerCamera, and scene 2 loads 3.05 to 4.2 seconds after
        // the sound.
        Assert.True(Play.Shown("kamera") && !Play.Shown("playerCamera"));
        Assert.True(play.Saw("arabanimacja plays mma kick"));
        Assert.InRange(play.Until(() => Play.Scene == 2, 10), 3.05f, 4.2f);
    }
}
