/*
 * Runs one scene of a six-chamber revolver game, from an opening dialogue through repeated rounds
 * to a losing or a winning ending. Start resets the shared static state, writes the save file and
 * starts the intro coroutines; Update drives every dialogue through the czescdialog counter, and
 * the intro ends in poczatek_gry, which loads the first round. The button handlers wsiebie or
 * wprzeciwnika, then strzel or anuluj, choose a target, and strzel checks the pull against
 * naboj_wybrany. A chain of Invoke calls, ekran0 then ekran then ekran2, pays money, lowers
 * pioruny and either starts the next pull or resets the round. Losing goes through prad's dialogue
 * and porazenie, or straight to przegrana; reaching 50000 goes through wygrana's dialogue to
 * another scene. State is shared with other classes through static fields here and on menupauzy2
 * and strzelaniewaraba.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class RouletteGame : MonoBehaviour
{
    [SerializeField] private GameObject pistolet;
    [SerializeField] private GameObject telewizor;
    [SerializeField] private GameObject arab;
    [SerializeField] private GameObject przeciwnik;
    [SerializeField] private GameObject kamera;
    [SerializeField] private GameObject statystyki;
    [SerializeField] private GameObject szansa_tak;
    [SerializeField] private GameObject szansa_nie;
    [SerializeField] private GameObject krzeslospawn;
    [SerializeField] private GameObject collidere;
    [SerializeField] private GameObject magazyn;
    [SerializeField] private GameObject panel;
    [SerializeField] private GameObject menustrzelania;
    [SerializeField] private GameObject pieniadze_text;
    [SerializeField] private GameObject szanasa_text;
    [SerializeField] private GameObject wybor;
    [SerializeField] private TMP_Text kasa;
    [SerializeField] private GameObject piorun1;
    [SerializeField] private GameObject piorun2;
    [SerializeField] private GameObject piorun3;
    [SerializeField] private TMP_Text postactxt;
    [SerializeField] private TMP_Text dialogtxt;
    [SerializeField] private GameObject okejka;
    [SerializeField] private GameObject dialogbox;
    [SerializeField] private GameObject blackout2;
    [SerializeField] private GameObject wczytywanie;
    [SerializeField] private GameObject akt;
    [SerializeField] private GameObject deathscreen;
    [SerializeField] private GameObject blackout;
    [SerializeField] private TMP_Text dialog2txt;
    [SerializeField] private GameObject dialogdwa;
    [SerializeField] private GameObject smierc;
    [SerializeField] private GameObject krew;
    [SerializeField] private ParticleSystem gas1p;
    [SerializeField] private ParticleSystem gas2p;
    [SerializeField] private ParticleSystem gas3p;
    [SerializeField] private ParticleSystem gas4p;
    [SerializeField] private GameObject pradzenie;
    [SerializeField] private AudioSource win;
    [SerializeField] private AudioSource kladzenie;
    [SerializeField] private AudioSource bip;
    [SerializeField] private AudioSource linaadrena;
    [SerializeField] private AudioSource przeladowywanie;
    [SerializeField] private AudioSource strzal;
    [SerializeField] private AudioSource blank;
    [SerializeField] private AudioSource samobojstwo;
    [SerializeField] private AudioSource smierc_przeciwnika;
    [SerializeField] private AudioSource stracenie_szansy;
    [SerializeField] private AudioSource podnoszenie;
    [SerializeField] private AudioSource dialogsound;
    [SerializeField] private AudioSource dzwiek_gadania_araba;
    [SerializeField] private AudioSource strzalpioruna;
    [SerializeField] private AudioSource bezpieczenstwo;
    [SerializeField] private AudioSource muzyka;
    [SerializeField] private AudioSource gas1;
    [SerializeField] private AudioSource gas2;
    [SerializeField] private AudioSource gas3;
    [SerializeField] private AudioSource gas4;
    [SerializeField] private AudioSource telewizor_dzwiek;
    [SerializeField] private AudioSource ui;
    [SerializeField] private AudioSource poraz;
    [SerializeField] private AudioSource dzwiek_przed_porazeniem;
    [SerializeField] private AudioSource deathscreenmuzyka;
    [SerializeField] private AudioSource tle;
    /// <summary>
    /// Static, so the value survives scene loads; Start and restart set it back to 0 before play.
    /// ekran adds winnings and ekran2 compares the total with 50000.
    /// </summary>
    public static float pieniadze = 0;
    /// <summary>
    /// The loaded chamber for the current round. It is drawn with the int overload Random.Range(1,
    /// 7), whose maximum is exclusive, so it is 1 to 6.
    /// </summary>
    private float naboj_wybrany;
    /// <summary>
    /// The chamber about to be fired. It is 1 at round start, and ekran2 adds 1 after each resolved
    /// pull.
    /// </summary>
    private float naboj;
    /// <summary>
    /// Dialogue step read by Update: 1 to 19 is the intro, 100 to 103 the losing lines, 200 to 204
    /// the winning lines. Each Space press adds 1.
    /// </summary>
    private float czescdialog;
    /// <summary>
    /// Starts each round at 3. It drops with every blank self-shot and through the z3/z2/z1 chains;
    /// if it is still above 0 when a round ends, prad starts the losing dialogue.
    /// </summary>
    private float pioruny;
    /// <summary>
    /// True at round start and cleared by a missed shot at przeciwnik. While it is false, a kill
    /// pays nothing. Update mirrors it every frame onto szansa_tak and szansa_nie.
    /// </summary>
    bool szansa;
    /// <summary>
    /// Set by wsiebie or wprzeciwnika and read by strzel to pick the outcome method, and by anuluj
    /// to pick the put-down animation.
    /// </summary>
    private bool celowanie_w_siebie;
    /// <summary>
    /// This flag and the next two record the last pull's outcome between the shot methods and
    /// ekran, which consumes them after the delay of the Invoke chain.
    /// </summary>
    private bool nietrafiono_w_siebie = false;
    private bool trafiono_w_przeciwnika = false;
    private bool nietrafiono_w_przeciwnika = false;
    public static bool istereg = false;
    public static bool dialog = false;
    public static bool ShouldUpdate = false;
    public static bool umarlI = false;
    public static bool odrodzenieI = false;
    /// <summary>
    /// Set only when a shot kills przeciwnik. ekran uses it to schedule the z-chain, and ekran2
    /// clears it when the round ends.
    /// </summary>
    private bool wystrzelono = false;
    /// <summary>
    /// Latch so each dialogue step starts its typing coroutine once rather than every frame. A
    /// Space press, or prad, clears it for the next step.
    /// </summary>
    private bool stopthismadness = false;
    /// <summary>
    /// Shared source text for both TypeText and TypeText2. Whichever caller assigns it last before
    /// StartCoroutine decides what gets typed.
    /// </summary>
    private string fullText;
    private string path;
    /// <summary>
    /// Seconds per character. A 50-character line takes about 50 × 0.04 = 2 seconds to type.
    /// </summary>
    private float typingSpeed = 0.04f;

    /// <summary>
    /// Awake runs before Start, so path is already set when Start calls zapisz.
    /// </summary>
    private void Awake()
    {
        path = Path.Combine(Application.persistentDataPath, "zapis_gry.json");
    }

    /// <summary>
    /// Overwrites the save with a ZapisGry whose Akt is 1 each time it runs. Nothing is read back
    /// here.
    /// </summary>
    private void zapisz()
    {
        ZapisGry dane = new ZapisGry();
        dane.Akt = 1;
        string json = JsonUtility.ToJson(dane, true);
        // WriteAllText creates the file or replaces its whole contents.
        File.WriteAllText(path, json);
    }

    /// <summary>
    /// Static fields keep their values across scene loads, so the flags and money shared with other
    /// classes are reset here. pokaz_akt and poczatkowy_dialog then run side by side: the akt
    /// object shows from 1.5 s to 6 s, and the dialogue starts at 8 s.
    /// </summary>
    void Start()
    {
        tle.Play();
        // menupauzy2 flags shared with the pause menu are cleared here and again at the end of
        // Start.
        menupauzy2.smiercb = false;
        zapisz();
        wystrzelono = false;
        dialog = false;
        czescdialog = 0;
        istereg = false;
        Cursor.visible = true;
        Cursor.lockState = CursorLockMode.None;
        nietrafiono_w_siebie = false;
        trafiono_w_przeciwnika = false;
        nietrafiono_w_przeciwnika = false;
        kamera.GetComponent<Animator>().Play("pb");
        przeciwnik.GetComponent<Animator>().Play("mixamo_com");
        StartCoroutine(poczatkowy_dialog());
        arab.GetComponent<Animator>().Play("stanie");
        pieniadze = 0;
        szansa = true;
        menupauzy2.wcisniete = false;
        StartCoroutine(pokaz_akt());
    }

    IEnumerator pokaz_akt()
    {
        yield return new WaitForSeconds(1.5f);
        akt.SetActive(true);
        yield return new WaitForSeconds(4.5f);
        akt.SetActive(false);
    }

    /// <summary>
    /// Each frame refreshes the money label and the szansa icons, then, while dialog is true,
    /// advances the dialogue state machine.
    /// </summary>
    void Update()
    {
        // While strzelaniewaraba.hasBeenShot is set, the confirmation box is kept hidden and emptied
        // every frame.
        if(strzelaniewaraba.hasBeenShot == true)
        {
            dialogdwa.SetActive(false);
            StopCoroutine("TypeText2");
            dialog2txt.text = "";
            fullText = "";
        }
        // The float is printed as is, so 12345 shows as "Pieniadze: 12345$".
        kasa.text = "Pieniadze: " + pieniadze.ToString() + "$";
        if(szansa == true)
        {
            szansa_tak.SetActive(true);
            szansa_nie.SetActive(false);
        }
        else
        {
            szansa_tak.SetActive(false);
            szansa_nie.SetActive(true);
        }
        // While dialog is true, each step below runs once when czescdialog matches and the latch
        // is open, then sets stopthismadness so later frames skip it until Space.
        if(dialog == true)
        {
            // StopAllCoroutines halts every coroutine on this component, including a line still
            // being typed, so a Space press cuts the text off before moving to the next step.
            if (Input.GetKeyDown(KeyCode.Space))
            {
                fullText = "";
                StopAllCoroutines();
                dialogtxt.text = string.Empty;
                czescdialog += 1;
                dialogsound.Play();
                stopthismadness = false;
            }
            // Each step follows one pattern: set the speaker and the line, copy the line into
            // fullText, blank the label, then let TypeText retype it letter by letter.
            if(czescdialog == 1 && stopthismadness == false)
            {
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                stopthismadness = true;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Oh witaj, to ja Zesty Arab";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            if (czescdialog == 2 && stopthismadness == false)
            {
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                stopthismadness = true;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "I porwałem cię żebyś grał dzisiaj w rosyjską ruletke";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            if (czescdialog == 3 && stopthismadness == false)
            {
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                stopthismadness = true;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Twoim zadaniem jest zarobienie 50.000 zł";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            if (czescdialog == 4 && stopthismadness == false)
            {
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                stopthismadness = true;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "W każdej rundzie musisz się strzelić przynajmniej 3 razy";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            if (czescdialog == 5 && stopthismadness == false)
            {
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                stopthismadness = true;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Bardziej wycelowac w siebie, czy sie strzelisz zależy czy trafisz na nabój czy na puste miejsce w magazynku";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            if (czescdialog == 6 && stopthismadness == false)
            {
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                stopthismadness = true;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Jeśli nie wycelujesz w siebie 3 razy to zostaniesz zabity prądem";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            if (czescdialog == 7 && stopthismadness == false)
            {
                stopthismadness = true;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Za każdym razem kiedy wycelujesz w siebie, naciśniesz spust i trafisz na nienaładowaną komore, dostaniesz od 3 do 9 tysięcy złoty";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            if (czescdialog == 8 && stopthismadness == false)
            {
                stopthismadness = true;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Ale jak możesz zauważyć nie grasz sam";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            if (czescdialog == 9 && stopthismadness == false)
            {
                stopthismadness = true;
                // The camera switches animation on this line and returns with "back" at step 12.
                kamera.GetComponent<Animator>().Play("zakladnik");
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "To jest zakładnik";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            if (czescdialog == 10 && stopthismadness == false)
            {
                stopthismadness = true;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Różnicie się tym że ty masz broń a on nie";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            if (czescdialog == 11 && stopthismadness == false)
            {
                stopthismadness = true;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Biedaczek nie ma się czym obronić...";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            if (czescdialog == 12 && stopthismadness == false)
            {
                stopthismadness = true;
                kamera.GetComponent<Animator>().Play("back");
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "W każdej rundzie możesz zamiast w siebie strzelić w niego";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            if (czescdialog == 13 && stopthismadness == false)
            {
                stopthismadness = true;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Bardziej musisz bo jak tego nie zrobisz to wkońcu sie zabijesz";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            if (czescdialog == 14 && stopthismadness == false)
            {
                stopthismadness = true;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Jeśli uda ci się go zabić dostaniesz od 10 tysiecy do aż 23 tysięcy złotych";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            if (czescdialog == 15 && stopthismadness == false)
            {
                stopthismadness = true;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Ale jeśli spróbjesz w niego strzelić a trafi ci się pusta komora to do końca rundy nawet jak go zabijesz to nie dostaniesz z niego kasy";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            if (czescdialog == 16 && stopthismadness == false)
            {
                stopthismadness = true;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Jednak dalej będziesz dostawać kase za celowanie w siebie";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            if (czescdialog == 17 && stopthismadness == false)
            {
                stopthismadness = true;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "No to co?";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            if (czescdialog == 18 && stopthismadness == false)
            {
                stopthismadness = true;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Życze miłej zabawy!";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            // Step 19 is not latched, but it sets dialog to false in the same frame, so
            // poczatek_gry starts once.
            if (czescdialog == 19)
            {
                dialogbox.SetActive(false);
                StartCoroutine(poczatek_gry());
                dialog = false;
            }
            // Steps 100 to 103 are entered from prad when a round ends with pioruny still above 0.
            if (czescdialog == 100 && stopthismadness == false)
            {
                muzyka.Stop();
                stopthismadness = true;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Jesteś żałosny";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            if (czescdialog == 101 && stopthismadness == false)
            {
                stopthismadness = true;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Zginiesz najbardziej żałosną smiercią jaką idzie tutaj zginąć";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            if(czescdialog == 102 && stopthismadness == false)
            {
                stopthismadness = true;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "I wcale nie jest mi ciebie szkoda";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            if (czescdialog == 103 && stopthismadness == false)
            {
                // Step 103 is not latched, but clearing dialog stops Update from repeating it.
                // porazenie then starts the losing sequence.
                dialogbox.SetActive(false);
                dialog = false;
                porazenie();
                dzwiek_przed_porazeniem.Stop();
            }
            // Steps 200 to 204 are entered from wygrana after the money reaches 50000.
            if(czescdialog == 200 && stopthismadness == false)
            {
                stopthismadness = true;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Całkiem nieźle";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            if(czescdialog == 201 && stopthismadness == false)
            {
                // Steps 201 to 204 each start one gas particle system together with its matching
                // sound.
                gas1p.Play();
                gas1.Play();
                stopthismadness = true;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "No dobrze chyba sie zmęczyłeś tym wszystkim";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            if (czescdialog == 202 && stopthismadness == false)
            {
                gas2p.Play();
                gas2.Play();
                stopthismadness = true;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Lepiej idź sie wyśpij bo to jeszcze nie koniec";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            if (czescdialog == 203 && stopthismadness == false)
            {
                gas3p.Play();
                gas3.Play();
                stopthismadness = true;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Słodkich Snów";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            if (czescdialog == 204 && stopthismadness == false)
            {
                // Step 204 ends the dialogue. akt2w runs 4 s later and akt2 1 s after that, so
                // scene 3 loads about 5 s after the last Space press.
                gas4p.Play();
                gas4.Play();
                dialog = false;
                dialogbox.SetActive(false);
                kamera.GetComponent<Animator>().Play("omdlenie");
                blackout2.SetActive(true);
                Invoke("akt2w",4f);
            }
        }
    }

    /// <summary>
    /// Waits 7 s, moves the camera, then waits 1 s more before opening the intro dialogue.
    /// </summary>
    IEnumerator poczatkowy_dialog()
    {
        yield return new WaitForSeconds(7);
        kamera.GetComponent<Animator>().Play("al");
        yield return new WaitForSeconds(1);
        arab.GetComponent<Animator>().Play("mowienie");
        dialog = true;
        // stopthismadness is still false here, so the next Update types step 1.
        czescdialog = 1;
        dialogbox.SetActive(true); 
    }

    /// <summary>
    /// Plays the television sequence, then after 7.5 + 3 + 1 seconds shows the pistol and loads the
    /// first round.
    /// </summary>
    IEnumerator poczatek_gry()
    {
        menupauzy2.smiercb = false;
        panel.SetActive(false);
        kamera.GetComponent<Animator>().Play("ek");
        arab.GetComponent<Animator>().Play("stanie");
        telewizor.GetComponent<Animator>().Play("telewizor");
        telewizor_dzwiek.Play();
        yield return new WaitForSeconds(7.5f);
        okejka.SetActive(false);
        menupauzy2.smiercb = false;
        tle.Play();
        panel.SetActive(false);
        arab.GetComponent<Animator>().Play("stanie");
        szansa_tak.SetActive(false);
        piorun1.SetActive(true);
        piorun2.SetActive(true);
        piorun3.SetActive(true);
        muzyka.Play();
        statystyki.SetActive(true);
        bip.Play();
        yield return new WaitForSeconds(3);
        kamera.GetComponent<Animator>().Play("ek2");
        yield return new WaitForSeconds(1);
        kamera.GetComponent<Animator>().Play("spocz");
        pistolet.SetActive(true);
        // On the first run pioruny is still at its default of 0, so this falls through to the
        // round setup.
        if(pioruny > 0)
        {
            prad();
            yield break;
        }
        pioruny = 3;
        pieniadze = 0;
        piorun1.SetActive(true);
        piorun2.SetActive(true);
        piorun3.SetActive(true);
        okejka.SetActive(false);
        // The int overload gives a loaded chamber from 1 to 6, and firing starts from chamber 1.
        naboj_wybrany = UnityEngine.Random.Range(1, 7);
        naboj = 1;
        magazyn.SetActive(true);
        magazyn.GetComponent<Animator>().Play("znika");
        przeladowywanie.Play();
        // The magazine animation plays for 1 s before the choice buttons appear.
        yield return new WaitForSeconds(1);
        ui.Play();
        menupauzy2.menuodpalone = true;
        magazyn.SetActive(false);
        wybor.SetActive(true);
    }

    /// <summary>
    /// Button handler: aim at yourself. The confirmation text is typed only while
    /// strzelaniewaraba.hasBeenShot is false. The aiming itself happens either way.
    /// </summary>
    public void wsiebie()
    {
        if(strzelaniewaraba.hasBeenShot == false)
        {
            dialogdwa.SetActive(true);
            dialog2txt.text = "Czy na pewno chcesz to zrobić? Pamietaj że ta decyzja może skończyć twój marny żywot.";
            fullText = dialog2txt.text;
            dialog2txt.text = string.Empty;
            StartCoroutine(TypeText2());
        }
        // The rest runs whether or not the confirmation was typed: it hides the choice, raises the
        // pistol and enables the fire or cancel menu.
        wybor.SetActive(false);
        menupauzy2.menuodpalone = false;
        pistolet.GetComponent<Animator>().Play("ws");
        podnoszenie.Play();
        linaadrena.Play();
        celowanie_w_siebie = true;
        menustrzelania.SetActive(true);
        menupauzy2.moznastrzelac = true;
    }

    public void wprzeciwnika()
    {
        // istereg stays true while przeciwnik is the target; strzel, anuluj, strzal_w_przeciwnika
        // and ekran2 clear it.
        istereg = true;
        if (strzelaniewaraba.hasBeenShot == false)
        {
            dialogdwa.SetActive(true);
            dialog2txt.text = "Czy to napewno ten moment? Pamiętaj że jeżeli nie zabijesz go, to stracisz szanse na JACKOPOT.";
            fullText = dialog2txt.text;
            dialog2txt.text = string.Empty;
            StartCoroutine(TypeText2());
        }
        wybor.SetActive(false);
        menupauzy2.menuodpalone = false;
        pistolet.GetComponent<Animator>().Play("wp");
        podnoszenie.Play();
        celowanie_w_siebie = false;
        menustrzelania.SetActive(true);
        menupauzy2.moznastrzelac = true;
        przeciwnik.GetComponent<Animator>().Play("scared");
    }

    /// <summary>
    /// Resolves the pull chosen through wsiebie or wprzeciwnika.
    /// </summary>
    public void strzel()
    {
        dialogdwa.SetActive(false);
        // Stops TypeText2 if the confirmation is still typing, along with any other coroutine on
        // this component.
        StopAllCoroutines();
        arab.GetComponent<Animator>().Play("stanie");
        menustrzelania.SetActive(false);
        menupauzy2.moznastrzelac = false;
        linaadrena.Stop();
        if(celowanie_w_siebie == true)
        {
            strzal_w_siebie();
        }
        else
        {
            istereg = false;
            strzal_w_przeciwnika();
        }
    }

    /// <summary>
    /// Undoes the aiming step and returns to the choice buttons without firing.
    /// </summary>
    public void anuluj()
    {
        ui.Play();
        istereg = false;
        dialogdwa.SetActive(false);
        StopAllCoroutines();
        // Puts collidere back at the chair spawn point.
        collidere.transform.position = krzeslospawn.transform.position;
        collidere.transform.rotation = krzeslospawn.transform.rotation;
        arab.GetComponent<Animator>().Play("stanie");
        przeciwnik.GetComponent<Animator>().Play("mixamo_com");
        menustrzelania.SetActive(false);
        menupauzy2.moznastrzelac = false;
        wybor.SetActive(true);
        menupauzy2.menuodpalone = true;
        linaadrena.Stop();
        kladzenie.Play();
        // Picks the put-down animation that matches the side the pistol was raised to.
        if (celowanie_w_siebie == true)
        {
            pistolet.GetComponent<Animator>().Play("wsa");
        }
        else
        {
            pistolet.GetComponent<Animator>().Play("wpa");
        }
    }

    private void strzal_w_siebie()
    {
        // Example: with naboj_wybrany 4, self-shots at chambers 1 to 3 are blanks, and a self-shot
        // at chamber 4 ends the game here.
        if(naboj == naboj_wybrany)
        {
            umarlI = true;
            menupauzy2.smiercb = true;
            muzyka.Stop();
            tle.Stop();
            samobojstwo.Play();
            smierc.SetActive(true);
            // Short 0.3 s delay before the death screen; porazenie uses the same coroutine with 3
            // s.
            StartCoroutine(przegrana(0.3f));
            kamera.GetComponent<Animator>().Play("New State");
            kamera.GetComponent<Animator>().Play("df");
        }
        else
        {
            blank.Play();
            // A blank goes on through ekran0 after 1 s; ekran then pays out and lowers pioruny.
            Invoke("ekran0",1);
            nietrafiono_w_siebie = true;
        }
    }

    private void strzal_w_przeciwnika()
    {
        if(naboj == naboj_wybrany)
        {
            wystrzelono = true;
            pistolet.GetComponent<Animator>().Play("st");
            krew.GetComponent<Animator>().Play("krew");
            strzal.Play();
            smierc_przeciwnika.Play();
            przeciwnik.GetComponent<Animator>().Play("death");
            // Pushes the collidere body at -7 × 4 = -28 units per second along z.
            collidere.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, -7f) * 4;
            // A kill waits 4 s before the result screens, against 1 s for a blank.
            Invoke("ekran0",4);
            trafiono_w_przeciwnika = true;
            istereg = false;
        }
        else
        {
            istereg = false;
            blank.Play();
            Invoke("ekran0", 1);
            nietrafiono_w_przeciwnika = true;
        }
    }

    /// <summary>
    /// Shared by both losing paths: after the delay it stops the background sound and shows the
    /// panel, and 1 s later it shows the death screen.
    /// </summary>
    IEnumerator przegrana(float opuznienie)
    {
        yield return new WaitForSeconds(opuznienie);
        tle.Stop();
        panel.SetActive(true);
        smierc.SetActive(false);
        kamera.GetComponent<Animator>().Play("ek");
        yield return new WaitForSeconds(1);
        deathscreen.SetActive(true);
        deathscreen.GetComponent<Animator>().Play("pojawianie");
        deathscreenmuzyka.Play();
        pistolet.GetComponent<Animator>().Play("wpa");
    }

    /// <summary>
    /// Moves the camera, then runs ekran 1 s later.
    /// </summary>
    private void ekran0()
    {
        kamera.GetComponent<Animator>().Play("ek1");
        Invoke("ekran", 1);
    }

    /// <summary>
    /// Pays out or applies the penalty for the last pull, then schedules ekran2 after 3 s.
    /// </summary>
    private void ekran()
    {
        // Set to true here and not cleared anywhere in this class.
        ShouldUpdate = true;
        // After a kill, the remaining pioruny are cleared by a timed chain only when the chamber
        // is low enough: with 3 left, chambers 1 to 3 (z3, z2, z22); with 2 left, chambers 1 to 4
        // (z2, z22); with 1 left, chambers 1 to 5 (z1). Example: pioruny 3 at chamber 2 reaches 0
        // and shows okejka about 0.9 s later.
        if(naboj < 6 && wystrzelono == true)
        {
            if(pioruny == 3 && naboj != 6 && naboj != 5 && naboj != 4)
            {
                Invoke("z3", 0.3f);
            }
            if (pioruny == 2 && naboj != 6 && naboj != 5)
            {
                Invoke("z2", 0.3f);
            }
            if (pioruny == 1 && naboj != 6)
            {
                Invoke("z1", 0.3f);
            }
        }
        if (nietrafiono_w_siebie == true)
        {
            if (pioruny > 0)
            {
                // Each blank self-shot lowers pioruny by one and hides icons: 3 to 2 hides
                // piorun3, 2 to 1 hides piorun2, and 1 to 0 hides piorun2 and piorun1, then shows
                // okejka after 0.8 s.
                pioruny--;
                if(pioruny == 0)
                {
                    strzalpioruna.Play();
                    piorun2.SetActive(false);
                    piorun1.SetActive(false);
                    Invoke("okok", 0.8f);
                }
                if (pioruny == 1)
                {
                    strzalpioruna.Play();
                    piorun2.SetActive(false);
                }
                if (pioruny == 2)
                {
                    strzalpioruna.Play();
                    piorun3.SetActive(false);
                }
            }
            nietrafiono_w_siebie = false;
            // The int overload of Random.Range adds 3000 to 8999.
            pieniadze = pieniadze + UnityEngine.Random.Range(3000, 9000);
            pieniadze_text.GetComponent<Animator>().Play("New State");
            pieniadze_text.GetComponent<Animator>().Play("add");
            bip.Play();
            Invoke("ekran2",3);
        }
        else if(trafiono_w_przeciwnika == true && szansa == true)
        {
            // A kill while szansa holds adds 10000 to 22999.
            trafiono_w_przeciwnika = false;
            pieniadze = pieniadze + UnityEngine.Random.Range(10000, 23000);
            pieniadze_text.GetComponent<Animator>().Play("New State");
            pieniadze_text.GetComponent<Animator>().Play("add");
            bip.Play();
            Invoke("ekran2",3);
        }
        else if(szansa == false && trafiono_w_przeciwnika == true)
        {
            // A kill after a miss pays nothing. trafiono_w_przeciwnika stays set here until the
            // round reset in ekran2, which follows because naboj passes naboj_wybrany.
            stracenie_szansy.Play();
            Invoke("ekran2",3);
        }
        else if (nietrafiono_w_przeciwnika == true)
        {
            // A miss at przeciwnik clears szansa for the rest of the round.
            nietrafiono_w_przeciwnika = false;
            szanasa_text.GetComponent<Animator>().Play("New State");
            szanasa_text.GetComponent<Animator>().Play("unadd");
            szansa = false;
            stracenie_szansy.Play();
            Invoke("ekran2", 3);
        }
    }

    private void ekran2()
    {
        // Equivalent to at least 50000. Example: 46000 plus a payout of 8000 gives 54000, which
        // wins, and naboj is not advanced.
        if(pieniadze == 50000 || pieniadze > 50000)
        {
            muzyka.Stop();
            win.Play();
            szanasa_text.GetComponent<Animator>().Play("win");
            pieniadze_text.GetComponent<Animator>().Play("add");
            Invoke("wygrana", 3);
        }
        else
        {
            pistolet.GetComponent<Animator>().Play("lezy");
            // Advances to the next chamber before the end-of-round checks.
            naboj = naboj + 1;
            kamera.GetComponent<Animator>().Play("ek2");
            // With naboj_wybrany at most 6, naboj above 6 also passes naboj_wybrany. This block
            // resets naboj to 1, so the next check does not fire again in the same call.
            if (naboj > 6)
            {
                wystrzelono = false;
                if (pioruny > 0)
                {
                    prad();
                    return;
                }
                else
                {
                    pioruny = 3;
                    piorun1.SetActive(true);
                    piorun2.SetActive(true);
                    piorun3.SetActive(true);
                    okejka.SetActive(false);
                    nietrafiono_w_przeciwnika = false;
                    trafiono_w_przeciwnika = false;
                    nietrafiono_w_siebie = false;
                    naboj_wybrany = UnityEngine.Random.Range(1, 7);
                    naboj = 1;
                    magazyn.SetActive(true);
                    magazyn.GetComponent<Animator>().Play("New State");
                    magazyn.GetComponent<Animator>().Play("znika");
                    przeladowywanie.Play();
                    szansa = true;
                }
            }
            // Ends the round once naboj passes the loaded chamber. Example: loaded chamber 3,
            // przeciwnik killed at 3, so naboj becomes 4 and 4 > 3 ends the round.
            if (naboj > naboj_wybrany)
            {
                wystrzelono = false;
                if (pioruny > 0)
                {
                    // Returning here skips the return to the choice buttons; the prad dialogue
                    // takes over instead.
                    prad();
                    return;
                }
                else
                {
                    pioruny = 3;
                    piorun1.SetActive(true);
                    piorun2.SetActive(true);
                    piorun3.SetActive(true);
                    okejka.SetActive(false);
                    nietrafiono_w_przeciwnika = false;
                    trafiono_w_przeciwnika = false;
                    nietrafiono_w_siebie = false;
                    // A new round: the loaded chamber is redrawn, firing restarts at 1, and szansa
                    // is restored.
                    naboj_wybrany = UnityEngine.Random.Range(1, 7);
                    naboj = 1;
                    magazyn.SetActive(true);
                    magazyn.GetComponent<Animator>().Play("New State");
                    magazyn.GetComponent<Animator>().Play("znika");
                    przeladowywanie.Play();
                    szansa = true;
                }
            }
            // Same reset of the aiming state as anuluj, leading back to the choice buttons.
            istereg = false;
            dialogdwa.SetActive(false);
            StopAllCoroutines();
            collidere.transform.position = krzeslospawn.transform.position;
            collidere.transform.rotation = krzeslospawn.transform.rotation;
            arab.GetComponent<Animator>().Play("stanie");
            przeciwnik.GetComponent<Animator>().Play("mixamo_com");
            menustrzelania.SetActive(false);
            menupauzy2.moznastrzelac = false;
            wybor.SetActive(true);
            ui.Play();
            menupauzy2.menuodpalone = true;
            linaadrena.Stop();
            Invoke("reseten", 1);
        }
    }

    void reseten()
    {
        kamera.GetComponent<Animator>().Play("spocz");
    }

    /// <summary>
    /// Opens the winning dialogue at step 200. Update types it only while stopthismadness is false,
    /// which prad or the last Space press left it.
    /// </summary>
    void wygrana()
    {
        dialog = true;
        dialogbox.SetActive(true);
        czescdialog = 200;
    }

    /// <summary>
    /// Button handler for retrying after the death screen. It clears money, pioruny and szansa,
    /// then replays the round setup through restartuj.
    /// </summary>
    public void restart()
    {
        przeciwnik.GetComponent<Animator>().Play("mixamo_com");
        pradzenie.SetActive(false);
        blackout.GetComponent<Animator>().Play("New State");
        // Set to true here and not cleared in this class.
        odrodzenieI = true;
        deathscreenmuzyka.Stop();
        deathscreen.SetActive(false);
        pieniadze = 0;
        // Zeroing pioruny lets restartuj pass its pioruny check and reach the round setup, which
        // sets it back to 3.
        pioruny = 0;
        szansa = true;
        statystyki.SetActive(false);
        tle.Play();
        StartCoroutine(restartuj());
    }

    /// <summary>
    /// Follows the end of poczatek_gry without the television part: the pistol appears after 1 +
    /// 0.3 + 3 + 1 seconds, and the choice buttons 1 s later.
    /// </summary>
    IEnumerator restartuj()
    {
        yield return new WaitForSeconds(1);
        panel.SetActive(false);
        yield return new WaitForSeconds(0.3f);
        okejka.SetActive(false);
        menupauzy2.smiercb = false;
        tle.Play();
        panel.SetActive(false);
        arab.GetComponent<Animator>().Play("stanie");
        szansa_tak.SetActive(false);
        piorun1.SetActive(true);
        piorun2.SetActive(true);
        piorun3.SetActive(true);
        muzyka.Play();
        statystyki.SetActive(true);
        bip.Play();
        yield return new WaitForSeconds(3);
        kamera.GetComponent<Animator>().Play("ek2");
        yield return new WaitForSeconds(1);
        kamera.GetComponent<Animator>().Play("spocz");
        pistolet.SetActive(true);
        if (pioruny > 0)
        {
            prad();
            yield break;
        }
        pioruny = 3;
        pieniadze = 0;
        piorun1.SetActive(true);
        piorun2.SetActive(true);
        piorun3.SetActive(true);
        okejka.SetActive(false);
        naboj_wybrany = UnityEngine.Random.Range(1, 7);
        naboj = 1;
        magazyn.SetActive(true);
        magazyn.GetComponent<Animator>().Play("znika");
        przeladowywanie.Play();
        yield return new WaitForSeconds(1);
        ui.Play();
        menupauzy2.menuodpalone = true;
        magazyn.SetActive(false);
        wybor.SetActive(true);
    }

    /// <summary>
    /// Shows the loading indicator, then loads the scene at build index 0.
    /// </summary>
    public void menu()
    {
        deathscreen.SetActive(false);
        wczytywanie.SetActive(true);
        SceneManager.LoadScene(0);
    }

    /// <summary>
    /// StartCoroutine runs up to the first yield at once, so the string in fullText at that moment
    /// is the one enumerated. Each character is appended with a sound and a 0.04 s wait.
    /// </summary>
    IEnumerator TypeText()
    {
        foreach (char letter in fullText)
        {
            dialogtxt.text += letter;
            dzwiek_gadania_araba.Play();
            yield return new WaitForSeconds(typingSpeed);
        }
    }

    /// <summary>
    /// While strzelaniewaraba.hasBeenShot is true, the loop still runs to the end but skips the yield,
    /// so it finishes in the same frame without adding text.
    /// </summary>
    IEnumerator TypeText2()
    {
        foreach (char letter in fullText)
        {
            if (strzelaniewaraba.hasBeenShot == false)
            {
                dialog2txt.text += letter;
                dzwiek_gadania_araba.Play();
                yield return new WaitForSeconds(typingSpeed);
            }
        }
    }

    /// <summary>
    /// Opens the losing dialogue at step 100. Clearing the latch lets Update type its first line.
    /// </summary>
    private void prad()
    {
        dialog = true;
        czescdialog = 100;
        stopthismadness = false;
        dialogbox.SetActive(true);
        // This sound is stopped when step 103 hands over to porazenie.
        dzwiek_przed_porazeniem.Play();
    }

    /// <summary>
    /// Plays the okejka sound and shows okejka once pioruny reaches 0 through a blank self-shot.
    /// </summary>
    private void okok()
    {
        bezpieczenstwo.Play();
        okejka.SetActive(true);
    }

    /// <summary>
    /// Chain link: lowers pioruny, hides piorun2, then calls z22 after 0.2 s.
    /// </summary>
    void z2()
    {
        pioruny--;
        blank.Play();
        strzalpioruna.Play();
        piorun2.SetActive(false);
        Invoke("z22", 0.2f);
    }

    /// <summary>
    /// Lowers pioruny again, hides piorun1, then calls z23 after 0.2 s.
    /// </summary>
    void z22()
    {
        pioruny--;
        blank.Play();
        strzalpioruna.Play();
        piorun1.SetActive(false);
        Invoke("z23", 0.2f);
    }

    /// <summary>
    /// End of every z-chain: shows okejka with its sound.
    /// </summary>
    void z23()
    {
        okejka.SetActive(true);
        bezpieczenstwo.Play();
    }

    /// <summary>
    /// Single step from 1 to 0, hiding piorun1 before z23.
    /// </summary>
    void z1()
    {
        pioruny--;
        blank.Play();
        strzalpioruna.Play();
        piorun1.SetActive(false);
        Invoke("z23", 0.2f);
    }

    /// <summary>
    /// First link from 3: hides piorun3 and continues with z2, so 3 reaches 0 over three steps.
    /// </summary>
    void z3()
    {
        pioruny--;
        blank.Play();
        strzalpioruna.Play();
        piorun3.SetActive(false);
        Invoke("z2", 0.2f);
    }

    /// <summary>
    /// Losing sequence after the prad dialogue: it shows pradzenie, runs the camera and blackout
    /// animations, and calls przegrana with a 3 s delay.
    /// </summary>
    void porazenie()
    {
        tle.Stop();
        poraz.Play();
        pradzenie.SetActive(true);
        kamera.GetComponent<Animator>().Play("trt");
        blackout.GetComponent<Animator>().Play("blackout");
        StartCoroutine(przegrana(3f));
    }

    /// <summary>
    /// Shows the loading indicator 1 s before akt2 loads the scene.
    /// </summary>
    void akt2w()
    {
        wczytywanie.SetActive(true);
        Invoke("akt2",1f);
    }

    void akt2()
    {
        // Loads the scene at build index 3.
        SceneManager.LoadScene(3);
    }
}
