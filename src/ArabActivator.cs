/*
 * Activates the arrab object once, twenty seconds of scaled time after Start.
 */
using UnityEngine;

public class ArabActivator : MonoBehaviour
{
    public GameObject arrab;
    void Start()
    {
        Invoke("ara", 20f);
    }

    void ara()
    {
        arrab.SetActive(true);
    }
}
