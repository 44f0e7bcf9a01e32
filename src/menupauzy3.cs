/*
 * Pause menu for a scene using RouletteDuel: Escape stops time and audio, frees the cursor and
 * hides the shooting menu and dialog box, and a second Escape or Continue resumes. A
 * RouletteDuel.dialogon that was on at pause is cleared, stored in dialogodpalony and set back
 * with the dialog box on resume; the shooting menu returns only when moznastrzelac is true. etap 2
 * marks menu2 as open, where Escape steps back to menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class menupauzy3 : MonoBehaviour
{
    /// <summary>
    /// Its own static, separate from the other pause menus' flags, kept across scene loads until
    /// powortdomenu clears it.
    /// </summary>
    public static bool wcisniete;
    public GameObject panel;
    public GameObject loadingObject;
    float etap;
    [SerializeField] private GameObject menu;
    [SerializeField] private GameObject menu2;
    [SerializeField] private GameObject menustrzelania;
    [SerializeField] private GameObject dialogbox;
    private bool dialogodpalony;
    public static bool moznastrzelac;



    void Update()
    {
        if (wcisniete == false && Input.GetKeyDown(KeyCode.Escape) == true)
        {
            dialogbox.SetActive(false);
            menustrzelania.SetActive(false);
            // The flag is cleared for the pause and remembered here so resume restores exactly the
            // state found at pause.
            if (RouletteDuel.dialogon == true)
            {
                dialogodpalony = true;
                RouletteDuel.dialogon = false;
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
            if (etap == 2f)
            {
                menu2.SetActive(false);
                menu.SetActive(true);
                etap = 1f;
            }
            else
            {
                // menustrzelania was hidden on pause whatever its state, so moznastrzelac decides
                // whether it comes back.
                if (moznastrzelac == true)
                {
                    menustrzelania.SetActive(true);
                }

                if (dialogodpalony == true)
                {
                    dialogodpalony = false;
                    RouletteDuel.dialogon = true;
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
    /// <summary>
    /// Repeats the Escape resume steps for the Continue button; dialogodpalony is reset so a later
    /// pause records the flag afresh.
    /// </summary>
    public void Continue()
    {

        if (moznastrzelac == true)
        {
            menustrzelania.SetActive(true);
        }

        if (dialogodpalony == true)
        {
            dialogodpalony = false;
            RouletteDuel.dialogon = true;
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
        // moznastrzelac is static, so it is cleared here before scene 0 loads.
        moznastrzelac = false;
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
