using UnityEngine;

public class strzelaniewaraba : MonoBehaviour
{
    public AudioSource strzal;
    public GameObject arabb;
    public GameObject arab;
    public static bool juz;
    void Start()
    {
        juz = false;       
    }

    /// <summary>
    /// Needs a collider on this object. It fires once, and only while RouletteGame.istereg is true.
    /// </summary>
    private void OnMouseUpAsButton()
    {
        if(RouletteGame.istereg == true && juz == false)
        {
            arabb.GetComponent<Animator>().Play("upadek");
            juz = true;
            strzal.Play();
            arab.GetComponent<Animator>().Play("death");
        }
    }
}
