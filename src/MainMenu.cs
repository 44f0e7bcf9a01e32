/*
 * Drives the main menu scene. On load it restores time and audio, reads the save file to learn the
 * act reached, starts the menu camera animation, and after six seconds hides the logo and fades
 * out the panel. Update keeps the continue label matched to that act. Awake must build the save
 * path before Start calls wczytaj. The public handlers are button targets: new game overwrites the
 * save with act 0 and loads scene 1, continue loads scene 2 or 3 by act, and the settings handler
 * runs a panel fade around the camera move.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using System;
using System.IO;
using System.Threading.Tasks;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    [SerializeField] private GameObject LOGO;
    [SerializeField] private GameObject wczytywanie;
    [SerializeField] private GameObject kamera;
    [SerializeField] private GameObject panel;
    [SerializeField] private GameObject menu_glowne;
    [SerializeField] private GameObject ustawienia;
    [SerializeField] private GameObject minius;
    float akt;
    private string path;
    [SerializeField] private TMP_Text akt_text;
    [SerializeField] private GameObject ostrzezenie;
    
   

    void Start()
    {
        // The pause menus load scene 0 while time is stopped and audio sources are paused, so both
        // are undone here.
        Time.timeScale = 1f;
        foreach (AudioSource audioSource in FindObjectsOfType<AudioSource>())
        {
            audioSource.UnPause();
        }
        wczytaj();
        kamera.GetComponent<Animator>().Play("menu1");
        Cursor.visible = true;
        Cursor.lockState = CursorLockMode.None;
        StartCoroutine(menu_ogolne());
    }

    private void Awake()
    {
        path = Path.Combine(Application.persistentDataPath, "zapis_gry.json");
    }

    private void wczytaj()
    {
        // With no save file the act is 0, which shows the no-save label and makes ContinueGame do
        // nothing.
        if (File.Exists(path))
        {
            string json = File.ReadAllText(path);
            ZapisGry data = JsonUtility.FromJson<ZapisGry>(json);

            this.akt = data.Akt;
        }
        else
        {
            akt = 0f;
        }
    }
   void Update()
    {
        // Values other than 0, 1 or 2 leave the label as it was.
        if(akt == 0f)
        {
            akt_text.text = "(Nie ma żadnego zapisu gry)";
        }
        if (akt == 1f)
        {
            akt_text.text = "Kontynuuj akt 1";
        }
        if (akt == 2f)
        {
            akt_text.text = "Kontynuuj akt 2";
        }
    }
    IEnumerator menu_ogolne(){
            // WaitForSeconds counts scaled time, so this wait relies on Start having set timeScale
            // to 1.
            yield return new WaitForSeconds(6f);
            ustawienia.SetActive(false);
            LOGO.SetActive(false);
            panel.GetComponent<Animator>().Play("ukryj");
            // The panel stays active for one second so its hide animation can play before it is
            // switched off.
            yield return new WaitForSeconds(1f);
            panel.SetActive(false);
    }

    public void QuitGame()
    {
        Application.Quit();
    }
    private void rozpocznij_nowa_gre()
    {
        SceneManager.LoadScene(1);
    }
    public void pokaz_ostrzezenie()
    {
        ostrzezenie.SetActive(true);
        menu_glowne.SetActive(false);
    }
    public void nowagra()
    {
        
       ostrzezenie.SetActive(false);
        ZapisGry data = new ZapisGry
       {
            Akt = 0f
        };

        // Writing act 0 clears any earlier progress before scene 1 is loaded a second later.
        string json = JsonUtility.ToJson(data, true);
        File.WriteAllText(path, json);
        wczytywanie.SetActive(true);
        Invoke("rozpocznij_nowa_gre", 1f);
    }
    public void anuluj()
    {
        menu_glowne.SetActive(true);
        ostrzezenie.SetActive(false);
    }
    public async void ustawienia1()
    {
        panel.SetActive(true);
        panel.GetComponent<Animator>().Play("pokaz");
        // Task.Delay counts real time and ignores timeScale; the menu swap and camera move happen
        // between the panel's show and hide animations.
        await Task.Delay(1000);
        minius.SetActive(true);
        menu_glowne.SetActive(false);
        kamera.GetComponent<Animator>().Play("menu2");
        panel.GetComponent<Animator>().Play("ukryj");
        await Task.Delay(1000);
        panel.SetActive(false);
    }
    public async void ContinueGame()
    {
        // An act of 0 matches neither branch, so the button does nothing without a save.
        if (akt == 1f)
        {
            wczytywanie.SetActive(true);
            await Task.Delay(1000);
            SceneManager.LoadScene(2);
        }
        if (akt == 2f)
        {
            wczytywanie.SetActive(true);
            await Task.Delay(1000);
            SceneManager.LoadScene(3);
        }

    }
    public void zglosblad()
    {
        Application.OpenURL("mailto:bugreport@studio.example");
    }

}
