/*
 * Each frame this checks the distance from the player to this object and, once within two units,
 * runs a one-shot catch sequence: sounds, a switch to a second camera, kick and fall animations, a
 * fading panel, then loading of scene index 2. The stopit flag keeps the coroutine from starting
 * again while the sequence plays.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using TMPro;

public class arab : MonoBehaviour
{
    [SerializeField] GameObject arabanimacja;
    [SerializeField] GameObject kamera_gracz;
    [SerializeField] GameObject kamera;
    [SerializeField] GameObject playerObject;
    [SerializeField] AudioSource jumpscare;
    [SerializeField] AudioSource uderzenie;
    [SerializeField] GameObject Light;
    [SerializeField] AudioSource dzwieki_araba;
    [SerializeField] GameObject panel;
    [SerializeField] GameObject wczytaj;
    [SerializeField] AudioSource ambience;

    private float distance;
    private float minimumDistance = 2f;

    private bool stopit;
    void Start()
    {
        stopit = false;
        // Replaces whatever was assigned in the inspector with the first object tagged Player.
        playerObject = GameObject.FindWithTag("Player");
        arabanimacja.GetComponent<Animator>().Play("goofyrun");
    }
    void Update()
    {
        distance = Vector3.Distance(playerObject.transform.position, transform.position);
        // Example: at 1.8 units with stopit still false, the catch starts; the coroutine sets
        // stopit on its first step, so later frames skip this branch.
        if (distance <= minimumDistance && stopit == false)
        {
            StartCoroutine(gracz_zlapany());
        }
    }
    IEnumerator gracz_zlapany()
    {
        { 
            dzwieki_araba.Stop();
            stopit = true;
            uderzenie.Play();
            kamera_gracz.SetActive(false);
            kamera.SetActive(true);
            jumpscare.Play();
            arabanimacja.GetComponent<Animator>().Play("mma kick");
            Light.SetActive(true);
            kamera.GetComponent<Animator>().Play("upadek");
            // The three waits add up to 3.1 seconds (0.3 + 2 + 0.8) between the catch and the
            // scene load.
            yield return new WaitForSeconds(0.3f);
            panel.SetActive(true);
            panel.GetComponent<Animator>().Play("spanie");  
            yield return new WaitForSeconds(2);
            jumpscare.Stop();
            ambience.Stop();
            wczytaj.SetActive(true);
            yield return new WaitForSeconds(0.8f);
            SceneManager.LoadScene(2);
        }
    }
}
