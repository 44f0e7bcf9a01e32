/*
 * Reads the shared settings file on Start and turns on the FPS counter object when the saved
 * fpsVisible flag is set.
 */
using System.IO;

using UnityEngine;

public class menedzerlas : MonoBehaviour
{
    private string path;
    public bool fps;
    public GameObject fpscounter;

    private void Awake()
    {
        // Ustalamy bezpieczną ścieżkę do pliku
        path = Path.Combine(Application.persistentDataPath, "ustawienia.json");
    }

    void Start()
    {
        Load();
    }
    private void Load()
    {
        if (File.Exists(path))
        {
            string json = File.ReadAllText(path);
            UstawieniaGry data = JsonUtility.FromJson<UstawieniaGry>(json);

            this.fps = data.fpsVisible;

        }


        // The counter is only ever switched on here; a false flag, or no file, leaves its state
        // unchanged.
        if(fps == true)
        {
            this.fpscounter.SetActive(true);
        }
    }
}
