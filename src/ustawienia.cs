/*
 * Settings screen backed by a JSON file. UstawieniaGry is the record JsonUtility reads and writes,
 * and ustawienia binds the widgets to it. Each widget handler applies its setting to the engine
 * and then calls zapisz, which rebuilds the whole record from the current widget states and
 * overwrites the file. On Start, wczytaj copies the saved values into the widgets and runs the
 * handlers so the engine matches them, or writes a file from the widget defaults when none exists.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;
using System;
using UnityEngine.Rendering;
using TMPro;
using System.IO;
using System.Threading.Tasks;

/// <summary>
/// JsonUtility matches fields by name, so renaming one makes older files load that field as its
/// default.
/// </summary>
[System.Serializable]
public class UstawieniaGry
{
    public float musicVolume;
    /// <summary>
    /// The quality and resolution fields hold dropdown indices, not engine values; the handlers
    /// below map them.
    /// </summary>
    public int jakoscTekstur;
    public int jakoscCieni;
    public int antiAliasing;
    public int resolution;
    public bool fullscreen;
    public bool fpsVisible;
}




public class ustawienia : MonoBehaviour
{
    [SerializeField] private GameObject menu;
    [SerializeField] private GameObject framespersecond;
    [SerializeField] private Slider camerafov;
    [SerializeField] private Camera kamera;
    [SerializeField] private Slider volumeslider;
    [SerializeField] private TMP_Dropdown jakosctekstur;
    [SerializeField] private TMP_Dropdown antilesing;
    [SerializeField] private TMP_Dropdown jakosccieni;
    [SerializeField] private TMP_Dropdown rozdzielczosc;
    [SerializeField] private Toggle fullscreen;
    [SerializeField] private Toggle fps;
    [SerializeField] private GameObject minius;
    [SerializeField] private GameObject Ustawienia;
    [SerializeField] private GameObject panel;
    private float jakoscte;
    /// <summary>
    /// Static, so every instance shares it; Awake sets it before Start reads it.
    /// </summary>
    public static string path;
    private void Awake()
    {
        // Ustalamy bezpieczną ścieżkę do pliku
        path = Path.Combine(Application.persistentDataPath, "ustawienia.json");
    }
    void Start()
    {
        wczytaj();
    }

    public void jakoscteksturzmien()
    {
        // Index 0 to 3 sets the same mip limit; each step skips one more top mip level, so 2 loads
        // textures at a quarter of their width and height. Other indices leave the limit
        // unchanged.
        if(jakosctekstur.value == 0)
        { 
            QualitySettings.globalTextureMipmapLimit = 0;
        }
        if(jakosctekstur.value == 1)
        {
            QualitySettings.globalTextureMipmapLimit = 1;
        }
        if(jakosctekstur.value == 2)
        {
            QualitySettings.globalTextureMipmapLimit = 2;
        }
        if(jakosctekstur.value == 3)
        {
            QualitySettings.globalTextureMipmapLimit = 3;
        }
        zapisz();
    }
    public void ApplyResolution()
    {
        // Indices 0 to 7 run from the largest resolution to the smallest; any other index changes
        // nothing but is still saved.
        if(rozdzielczosc.value == 0)
        {
            // Full-screen mode comes from the toggle, so resolution and mode change together.
            Screen.SetResolution(1920, 1080, fullscreen.isOn);
        }
        if (rozdzielczosc.value == 1)
        {
            Screen.SetResolution(1600, 900, fullscreen.isOn);
        }
        if (rozdzielczosc.value == 2)
        {
            Screen.SetResolution(1366, 768, fullscreen.isOn);
        }
        if (rozdzielczosc.value == 3)
        {
            Screen.SetResolution(1280, 720, fullscreen.isOn);
        }
        if (rozdzielczosc.value == 4)
        {
            Screen.SetResolution(1024, 768, fullscreen.isOn);
        }
        if (rozdzielczosc.value == 5)
        {
            Screen.SetResolution(800, 600, fullscreen.isOn);
        }
        if (rozdzielczosc.value == 6)
        {
            Screen.SetResolution(640, 480, fullscreen.isOn);
        }
        if (rozdzielczosc.value == 7)
        {
            Screen.SetResolution(320, 240, fullscreen.isOn);
        }
        zapisz();
    }
    public void Fullscreen()
    {
        if (fullscreen.isOn)
        {
            Screen.fullScreen = true;
        }
        else
        {
            Screen.fullScreen = false;
        }
        zapisz();
    }
    public void ZmienGlosnosc()
    {
        // AudioListener.volume scales all game audio, and the slider value goes in unchanged, so
        // the slider's range is the volume's range.
        AudioListener.volume = volumeslider.value;
        zapisz();
    }
    private void wczytaj()
    {
        if (File.Exists(path))
        {
            string json = File.ReadAllText(path);
            UstawieniaGry data = JsonUtility.FromJson<UstawieniaGry>(json);

            // All widgets are filled before any handler runs because each handler saves through
            // zapisz, which reads every widget; an earlier save would write unloaded values over
            // the file.
            volumeslider.value = data.musicVolume;
            jakosctekstur.value = data.jakoscTekstur;
            jakosccieni.value = data.jakoscCieni;
            antilesing.value = data.antiAliasing;
            rozdzielczosc.value = data.resolution;
            fullscreen.isOn = data.fullscreen;
            fps.isOn = data.fpsVisible;

            // Each of these calls rewrites the file once; ChangeFov is the one that does not save.
            ApplyResolution();
            ChangeShadowQuality();
            zmienjakoscmodeli();
            jakoscteksturzmien();
            ChangeFov();
            ApplyFpsVisibility();
            Fullscreen();
        }
        else
        {
            // With no file, the current widget values become the first saved settings.
            zapisz();
        }
        // The slider fires no change when its value stays, so the volume is applied here too.
        ZmienGlosnosc();
    }
     private void zapisz()
    {
        // Camera field of view is not part of the record, so it follows the slider's own value at
        // each start.
        UstawieniaGry data = new UstawieniaGry
        {
            musicVolume = volumeslider.value,
            jakoscTekstur = jakosctekstur.value,
            jakoscCieni = jakosccieni.value,
            antiAliasing = antilesing.value,
            resolution = rozdzielczosc.value,
            fullscreen = fullscreen.isOn,
            fpsVisible = fps.isOn
        };
        string json = JsonUtility.ToJson(data, true);
        File.WriteAllText(path, json);
    }
    public void OpenSettings()
    {
        Ustawienia.SetActive(true);
        minius.SetActive(false);
    }
    public void CloseSettings()
    {
        Ustawienia.SetActive(false);
        minius.SetActive(true);
    }
    public async void powrotdomenu()
    {
        // Task.Delay uses real time; the panel swap and camera animation happen between the
        // panel's show and hide animations, each given one second.
        kamera.fieldOfView = 60f;
        panel.SetActive(true);
        panel.GetComponent<Animator>().Play("pokaz");
        await Task.Delay(1000);
        Ustawienia.SetActive(false);
        minius.SetActive(false);
        menu.SetActive(true);
        kamera.GetComponent<Animator>().Play("menu1");
        panel.GetComponent<Animator>().Play("ukryj");
        await Task.Delay(1000);
        panel.SetActive(false);
    }
    public void ChangeFov()
    {
        kamera.fieldOfView = camerafov.value;
    }

    public void ChangeShadowQuality()
    {
        // Index 0 is the finest shadow resolution and 3 the coarsest; other indices keep the
        // current setting.
        if(jakosccieni.value == 0)
        {
            QualitySettings.shadowResolution = UnityEngine.ShadowResolution.VeryHigh;
        }
        if (jakosccieni.value == 1)
        {
            QualitySettings.shadowResolution = UnityEngine.ShadowResolution.High;
        }
        if (jakosccieni.value == 2)
        {
            QualitySettings.shadowResolution = UnityEngine.ShadowResolution.Medium;
        }
        if (jakosccieni.value == 3)
        {
            QualitySettings.shadowResolution = UnityEngine.ShadowResolution.Low;
        }
        zapisz();
    }
    public void zmienjakoscmodeli() 
    {
        // Index 0 gives 8x MSAA, then 4x and 2x, and 3 turns it off with a sample count of 0.
        if(antilesing.value == 0)
        {
            QualitySettings.antiAliasing = 8;
        }
        if(antilesing.value == 1)
        {
            QualitySettings.antiAliasing = 4;
        }
        if(antilesing.value == 2)
        {
            QualitySettings.antiAliasing = 2;
        }
        if(antilesing.value == 3)
        {
            QualitySettings.antiAliasing = 0;
        }
        zapisz();
    }
    public void ApplyFpsVisibility()
    {
        // menedzerlas reads this saved flag from the same file to show its own counter.
        if(fps.isOn)
        {
            framespersecond.SetActive(true);
        }
        else
        {
            framespersecond.SetActive(false);
        }
        zapisz();
    }
}
