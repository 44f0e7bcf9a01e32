/*
 * Pause menu that, besides stopping time and audio and freeing the cursor, hides menugry,
 * menustrzelania and the dialog box while paused, and on resume brings back only those the shared
 * flags allow. If RouletteGame.dialog was on at pause, it is cleared and remembered in
 * dialogodpalony, then set back together with the dialog box on resume. While smiercb is true
 * pausing is blocked. etap works as in the other pause menus: 2 means menu2 is open and Escape
 * returns to menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class menupauzy2 : MonoBehaviour
{
    public static bool wcisniete;
    public GameObject panel;
    public GameObject loadingObject;
    float etap;
    [SerializeField] private GameObject menu;
    [SerializeField] private GameObject menu2;
    [SerializeField] private GameObject menugry;
    [SerializeField] private GameObject menustrzelania;
    [SerializeField] private GameObject dialogbox;
    /// <summary>
    /// Static flags shared across scripts and kept across scene loads, which is why powortdomenu
    /// clears menuodpalone and moznastrzelac.
    /// </summary>
    public static bool smiercb;
    public static bool menuodpalone;
    private bool dialogodpalony;
    public static bool moznastrzelac;



    void Update()
    {
        // While smiercb is true and the game is unpaused, neither branch matches, so Escape does
        // nothing.
        if (wcisniete == false && Input.GetKeyDown(KeyCode.Escape) == true && smiercb == false)
        {
            dialogbox.SetActive(false);
            menustrzelania.SetActive(false);
            menugry.SetActive(false);
            // Clearing the static flag while paused and remembering it locally lets resume turn it
            // back on only if it was on before.
            if (RouletteGame.dialog == true)
            {
                dialogodpalony = true;
                RouletteGame.dialog = false;
            }
            else
            {
                dialogodpalony = false;
            }
            Cursor.lockState = CursorLockMode.None;
            Cursor.visible = true;
            wcisniete = true;
            Time.timeScale = 0f;
            foreach (AudioSource audioSource in FindObjectsOfType<AudioSource>())
            {
                audioSource.Pause();
            }
            menu.SetActive(true);
            etap = 1f;
        }
        else if (wcisniete == true && Input.GetKeyDown(KeyCode.Escape) == true)
        {
            if(etap == 2f)
            {
                menu2.SetActive(false);
                menu.SetActive(true);
                etap = 1f;
            }
            else
            {
                // The panels were hidden unconditionally on pause, so each is re-shown only when
                // its flag says so.
                if(menuodpalone == true)
                {
                    menugry.SetActive(true);
                }

                if(moznastrzelac == true)
                {
                    menustrzelania.SetActive(true);
                }

                if(dialogodpalony == true)
                {
                    dialogodpalony = false;
                    RouletteGame.dialog = true;
                    dialogbox.SetActive(true);
                }
                menu.SetActive(false);
                wcisniete = false;
                Time.timeScale = 1f;
                foreach (AudioSource audioSource in FindObjectsOfType<AudioSource>())
                {
                    audioSource.UnPause();
                }
            }
            
        }
    }
    public void GoToMainMenu()
    {
        etap = 2f;
        menu.SetActive(false);
        menu2.SetActive(true);

    }
    public void Continue()
    {
        
        // Same restore steps as the Escape resume branch, for the Continue button.
        if (menuodpalone == true)
        {
            menugry.SetActive(true);
        }

        if (moznastrzelac == true)
        {
            menustrzelania.SetActive(true);
        }

        if (dialogodpalony == true)
        {
            dialogodpalony = false;
            RouletteGame.dialog = true;
            dialogbox.SetActive(true);
        }
        menu.SetActive(false);
        wcisniete = false;
        Time.timeScale = 1f;
        foreach (AudioSource audioSource in FindObjectsOfType<AudioSource>())
        {
            audioSource.UnPause();
        }
    }
    public void powortdomenu()
    {
        // Cleared before loading scene 0 because static values would otherwise carry into the next
        // scene.
        moznastrzelac = false;
        menuodpalone = false;
        etap = 0f;
        wcisniete = false;
        panel.SetActive(false);
        menu2.SetActive(false);
        loadingObject.SetActive(true);
        SceneManager.LoadScene(0);
    }
    public void powrot()
    {
        etap = 1f;
        menu.SetActive(true);
        menu2.SetActive(false);
    }
}
