/*
 * On a click released over this object's collider, plays the fall and death animations and a shot
 * sound once, only while RouletteGame.istereg is true.
 */
using UnityEngine;

public class strzelaniewaraba : MonoBehaviour
{
    public AudioSource strzal;
    public GameObject arabb;
    public GameObject arab;
    public static bool hasBeenShot;
    void Start()
    {
        hasBeenShot = false;       
    }

    private void OnMouseUpAsButton()
    {
        if(RouletteGame.istereg == true && hasBeenShot == false)
        {
            arabb.GetComponent<Animator>().Play("upadek");
            hasBeenShot = true;
            strzal.Play();
            arab.GetComponent<Animator>().Play("death");
        }
    }
}
