/*
 * Toggles a pause menu with Escape: pausing frees the cursor, sets timeScale to 0 and pauses every
 * AudioSource, and resuming reverses all three. etap tracks the open panel, 1 for menu and 2 for
 * the menu2 confirmation, so Escape from menu2 steps back to menu instead of resuming.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class menupauzy : MonoBehaviour
{
    /// <summary>
    /// Static, so it outlives scene loads; powortdomenu clears it so Escape pauses again after
    /// scene 0 loads.
    /// </summary>
    public static bool wcisniete;
    public GameObject panel;
    public GameObject loadingObject;
    float etap;
    [SerializeField] private GameObject menu;
    [SerializeField] private GameObject menu2;


    void Update()
    {
        // The else-if makes one Escape press either pause or resume, never both in the same frame.
        if (wcisniete == false && Input.GetKeyDown(KeyCode.Escape) == true)
        {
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
                Cursor.lockState = CursorLockMode.Locked;
                Cursor.visible = false;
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
        // Same resume steps as the Escape branch, for the menu button.
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;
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
