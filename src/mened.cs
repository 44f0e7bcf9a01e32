/*
 * Runs an opening sequence: Start resets the shared static state, plays the fade and wake-up
 * animations and schedules d1 six seconds later. d1 opens the dialog box, after which each key
 * press in Update advances one line. The eleventh step calls d2, which activates the player
 * object, switches off the intro camera, post and swiatlo objects and shows the health display.
 * Update also tints the blood overlay and prints health every frame, whether or not the dialog is
 * running.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class mened : MonoBehaviour
{
  
    /// <summary>
    /// Static, so other scripts read and change it and it is kept across scene loads; Start sets it
    /// to 53.
    /// </summary>
    public static float playerHealth;
    public static bool rewo;
    public GameObject gracz;
    public GameObject kamera;
    public GameObject panel;
    public GameObject dialog;
    public TMP_Text postac;
    public TMP_Text text;
    public Image speakerImage;
    public Sprite emptySprite;
    public Sprite arab;
    public GameObject swiatlo;
    private bool dialogon;
    private float czescdialogu;
    public GameObject hptexture;
    public TMP_Text hptext;
    public AudioSource dialogSound;
    public AudioSource graczgada;
    public AudioSource Arabgada;
    public GameObject post;
    public Image bloodImage;
    public static bool chodzenieena;

    public void Start()
    {
        // These statics outlive scene loads, so they are reset each time this scene starts.
        chodzenieena = false;
        playerHealth = 53;
        rewo = false;
        dialogon = false;
        panel.GetComponent<Animator>().Play("znikaj");
        kamera.GetComponent<Animator>().Play("przebudzenie");
        Invoke("d1", 6f);
    }
    public void Update()
    {
        // Alpha falls as health rises: at 53 health the overlay alpha is 1 - 0.53 = 0.47, and at
        // 100 it is fully clear.
        bloodImage.color = new Color(1f, 1f, 1f, 1f - (playerHealth / 100f));
        hptext.text = playerHealth.ToString();
        if(dialogon == true)
        {
            // anyKeyDown also counts mouse buttons, and the step advances before the checks below,
            // so the new line shows in the same frame.
            if (Input.anyKeyDown == true)
            {
                czescdialogu++;
                dialogSound.Play();
            }
            if (czescdialogu == 1f)
            {
                postac.text = "Ty";
                text.text = "...";
            }
            if (czescdialogu == 2f)
            {
                postac.text = "Ty";
                text.text = "Gdzie ja jestem?";
            }
            if (czescdialogu == 3f)
            {
                postac.text = "Ty";
                text.text = "Ciemno jak w dupie murzyna";
            }
            if (czescdialogu == 4f)
            {
                postac.text = "Ty";
                text.text = "Cały w krwi jestem";
            }
            if (czescdialogu == 5f)
            {
                postac.text = "Ty";
                text.text = "Chyba zostałem postrzelony w brzuch";
            }
            if (czescdialogu == 6f)
            {
                postac.text = "Ty";
                text.text = "Bateri w latarce też już prawie nie mam";
            }
            if (czescdialogu == 7f)
            {
                postac.text = "Ty";
                text.text = "Kurwa";
            }
            if (czescdialogu == 8f)
            {
                postac.text = "Ty";
                text.text = "Dobra siedząc na dupie nic nie zrobie";
            }
            if (czescdialogu == 9f)
            {
                postac.text = "Ty";
                text.text = "Skoro już przeżyłem tyle to może szczęście usmiechnie sie domnie raz jeszcze";
            }
            if (czescdialogu == 10f)
            {
                postac.text = "Ty";
                text.text = "Borze daj litości...";
            }
            // d2 turns dialogon off, so this step runs only once and the counter stays at 11.
            if (czescdialogu == 11f)
            {
                d2();
            }
        }  
    }
    private void d1()
    {
        speakerImage.sprite = emptySprite;
        dialog.SetActive(true);
        dialogon = true;
        // Starting at step 1 shows the first line on the next frame without any key press.
        czescdialogu = 1f;
    }
    private void d2()
    {
            chodzenieena = true;
            dialogon = false;
            dialog.SetActive(false);
            gracz.SetActive(true);
            kamera.SetActive(false);
            post.SetActive(false);
            swiatlo.SetActive(false);
            hptexture.SetActive(true);
    }
}
