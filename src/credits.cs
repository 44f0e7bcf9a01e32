/*
 * Plays a timed credits sequence: music after one second, a text that fades in and out, the
 * credits object, then an ending object, and finally a return to scene 0. Pressing Escape at any
 * point stops the music, hides these objects and loads scene 0 at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class credits : MonoBehaviour
{
    public GameObject tekst;
    public GameObject koniec;
    public GameObject creditsy;
    public AudioSource muzyka;
    void Start()
    {
        StartCoroutine(credity());
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            creditsy.SetActive(false);
            muzyka.Stop();
            tekst.SetActive(false);
            koniec.SetActive(false);
            SceneManager.LoadScene(0);
        }
    }
    IEnumerator credity()
    {
        yield return new WaitForSeconds(1);
        muzyka.Play();
        yield return new WaitForSeconds(2);
        tekst.SetActive(true);
        tekst.GetComponent<Animator>().Play("pojaw");
        // The text stays for 13.5 seconds, and the whole coroutine runs 83.5 seconds before
        // loading scene 0.
        yield return new WaitForSeconds(13.5f);
        tekst.GetComponent<Animator>().Play("znika");
        yield return new WaitForSeconds(2);
        creditsy.SetActive(true);
        yield return new WaitForSeconds(58.5f);
        koniec.SetActive(true);
        yield return new WaitForSeconds(5.5f);
        koniec.SetActive(false);
        yield return new WaitForSeconds(1);
        SceneManager.LoadScene(0);
    }
}
