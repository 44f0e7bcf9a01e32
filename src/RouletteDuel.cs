/*
 * Runs a two-seat revolver duel scene as a dialogue state machine driven by the Space key,
 * interleaved with timed coroutines. Update shows the line for the current czescdialogu value once
 * per step, and TypeText types it out letter by letter with a voice blip. Certain steps close the
 * dialog box and hand control to a coroutine that spins the cylinder, plays the opponent's turn,
 * or opens the shooting UI for the player's turn. On survival, the shot coroutines jump
 * czescdialogu to the next block of lines, so the counter, the stopthismadness latch and the two
 * tura_ fields together record where the match stands. Start saves progress as JSON, and the
 * ending coroutines either load another scene or show the death screen, from which restart or
 * wrocdomenu continue.
 */
using System.Collections;
using System.Collections.Generic;
using Discord;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;


/// <summary>
/// MonoBehaviour that owns the whole scene flow. Every object, sound, sprite and text field below
/// is dereferenced directly when its step or coroutine runs, so each one must be assigned in the
/// inspector before that point is reached.
/// </summary>
public class RouletteDuel : MonoBehaviour
{
    /// <summary>
    /// Scene objects that the steps and coroutines switch on and off or animate. rigidbodyrewolwer
    /// and rigidbodyrewolwer2 are the two physical revolver copies thrown across the table after an
    /// empty pull. krew, panell and deathscreen drive the death and fade sequences, and Ui is shown
    /// only while the player may act.
    /// </summary>
    [SerializeField]
    private GameObject gracz2, arab, arabani, gracz2ani, kamera, panel, wczytywanie, dialogbox, grcz, rigidbodyrewolwer, rigidbodyrewolwer2, panell, deathscreen, krew, akt, rozmycieztylu, rozmyciezprzodu, Ui, telefon,
        rewolwer;
    /// <summary>
    /// Sound sources. dialo and graczvoice are replayed once per typed letter by TypeText. strzal,
    /// empty, gundrop and spin belong to the shot and cylinder sequences. saygoodbye is started by
    /// muzykaiakt and stopped by every shot ending.
    /// </summary>
    [SerializeField]
    private AudioSource slide, graczvoice, saygoodbye, lampa, Ubrania, dialogsound, deathscreenmuzyka, dialo, cialoospada, zakonczenie, death, empty, strzal, gundrop, spin;
    /// <summary>
    /// Animator that poczatki starts part way into animationStateName, at the point given by
    /// startTime.
    /// </summary>
    public Animator animator;
    /// <summary>
    /// State name passed to animator.Play in poczatki. It has to match a state on layer 0 of that
    /// controller, or Play finds nothing to start.
    /// </summary>
    public string animationStateName = "wstawaj nie udawaj";
    /// <summary>
    /// Offset in seconds into the clip. poczatki divides it by the clip length to get the
    /// normalized time that Animator.Play expects.
    /// </summary>
    private float startTime = 3f;
   

    /// <summary>
    /// Pull number that fires. rozpocznijgre sets it, and both self-shot coroutines compare naboj
    /// against it.
    /// </summary>
    float nabojwyb;
    /// <summary>
    /// Running count of trigger pulls in the current round. It starts at 1 in rozpocznijgre, and
    /// each self-shot coroutine and each click in strzel_araba adds one.
    /// </summary>
    float naboj;


    /// <summary>
    /// Who takes the first pull: 1 for the opponent and 2 for the player. The value is drawn in
    /// rozpocznijgre and picks both the spin animation and whether dialog resumes at step 10 or
    /// step 20.
    /// </summary>
    float ktozaczyna;

    /// <summary>
    /// Number of the opponent's turn, from 1 to 5. dopasuj_ture_araba assigns it, and
    /// arab_strzela_w_siebie reads it after surviving to choose the next dialog step.
    /// </summary>
    float tura_araba;
    /// <summary>
    /// Number of the player's turn, from 1 to 5. strzel_siebie assigns it, and
    /// gracz_strzela_w_siebie reads it after surviving to choose the next dialog step.
    /// </summary>
    float tura_gracza;

   
    /// <summary>
    /// Static, so it outlives this component and scene loads. restartuj sets it to true; nothing
    /// here clears it.
    /// </summary>
    public static bool odrodzenieII;
    /// <summary>
    /// Static death flag. zabicie_araba_smierc and smiercgracza set it to true; smiercgraczawin
    /// does not.
    /// </summary>
    public static bool umarlII;
    /// <summary>
    /// Master gate for Update. While it is false, Space does nothing and no step block runs, so the
    /// counter stays frozen on whatever step closed the dialog.
    /// </summary>
    public static bool dialogon;
    /// <summary>
    /// One-shot latch. Each speaking step sets it to true so its block runs only once. A Space
    /// press sets it back to false so the next step can run. Coroutines that reopen the dialog must
    /// leave it false, or the new step never shows.
    /// </summary>
    private bool stopthismadness;
    /// <summary>
    /// Selects the voice in TypeText: true plays dialo for each letter, false plays graczvoice.
    /// </summary>
    private bool gadaarab;
    /// <summary>
    /// Current dialog step. It holds whole numbers only, and ++ on a whole-number float in this
    /// range is exact, so the == comparisons in Update and the turn methods stay reliable.
    /// </summary>
    float czescdialogu = 1;
    /// <summary>
    /// Line that TypeText is currently typing. Each step copies it from dialogtxt before clearing
    /// the label.
    /// </summary>
    private string fullText;
    /// <summary>
    /// Delay in seconds between letters. At 0.04, a 50-character line takes about 2 seconds to
    /// finish.
    /// </summary>
    private float typingSpeed = 0.04f;

    /// <summary>
    /// dialogtxt shows the typed line, and postactxt shows the speaker label chosen by each step.
    /// </summary>
    [SerializeField] TMP_Text dialogtxt, postactxt;
    /// <summary>
    /// Portraits swapped into postac to match whoever speaks.
    /// </summary>
    [SerializeField] private Sprite arabimg, gracz;
    [SerializeField] private Image postac;

    /// <summary>
    /// Save file location. Awake builds it before Start calls zapisz.
    /// </summary>
    string path;


    void Start()
    {
      
        // Exactly one of the two blur objects is active at a time. The steps below switch them as
        // a pair whenever the camera moves between the two seats.
        rozmycieztylu.SetActive(true);
        rozmyciezprzodu.SetActive(false);

        lampa.Play();
        // After about 9 seconds (2 + 1 + 3 + 3 of waits), poczatki opens the dialog at step 1.
        StartCoroutine(poczatki());
        arabani.GetComponent<Animator>().Play("siedzi");
        // Runs in Start, so it always comes after Awake has set path.
        zapisz();
    }

    void Awake()
    {
        // persistentDataPath is a per-user writable folder, so the save survives between sessions.
        path = System.IO.Path.Combine(Application.persistentDataPath, "zapis_gry.json");

    }

    /// <summary>
    /// Writes a ZapisGry with Akt set to 2 to path, replacing any file already there. Other
    /// ZapisGry members keep that type's defaults. File errors from WriteAllText are not caught
    /// here and would end Start at this call.
    /// </summary>
    void zapisz()
    {
        ZapisGry Zapis = new ZapisGry();
        Zapis.Akt = 2;
        // prettyPrint only adds line breaks and indentation; the data is the same either way.
        string text = JsonUtility.ToJson(Zapis, prettyPrint: true);

        System.IO.File.WriteAllText(path, text); 
    }

    // Update is called once per frame
    void Update()
    {
        #region dialog

        // Every step block sits inside this gate, so closing the dialog (dialogon false) freezes
        // the counter until a coroutine reopens it.
        if (dialogon == true)
        {
            // Space advances the dialog. It is checked before the step blocks, so the block for
            // the new step runs in this same frame.
            if (Input.GetKeyDown(KeyCode.Space))
            {
               
                    fullText = "";
                    // Halts every coroutine this component is running, which is how a TypeText
                    // still in progress stops mid-line; the next step then starts a fresh one.
                    StopAllCoroutines();
                    dialogtxt.text = string.Empty;

                    // Steps are numbered with gaps (for example 17 to 20, and 29 to 30). Space
                    // alone only ever adds one, so each jump is made by a coroutine writing
                    // czescdialogu directly.
                    czescdialogu++;
                    dialogsound.Play();
                    // Lets the block matching the new value run once.
                    stopthismadness = false;
            }

            #region 1

            // First step, shown without a key press because poczatki sets dialogon true,
            // stopthismadness false and the counter to 1.
            if (czescdialogu == 1 && stopthismadness == false)
            {
                gadaarab = false;
                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Gdzie ja jestem?";
                fullText = dialogtxt.text;
                // The line goes into dialogtxt only to be copied into fullText. The label is then
                // cleared so TypeText can rebuild it letter by letter.
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
               

            }

            #endregion

            #region 2

            // Speaking steps from here on follow one recipe: camera and blur, gadaarab for the
            // voice, portrait and label, then the line is copied to fullText, the label cleared,
            // and TypeText started.
            if (czescdialogu == 2 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("a3");

                gadaarab = true;
               

                // This first copy-and-clear takes the previous line still in the label; the second
                // pair below replaces fullText with this step's line.
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Nie ważne gdzie jesteś tylko po co tu jesteś";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                StartCoroutine(TypeText());

            }

            #endregion

            #region 3

            // The camera returns to the player's view with animation a4 while the player speaks.
            if (czescdialogu == 3 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("a4");
                gadaarab = false;

                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Co?";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion

            #region 4
            // The camera goes to a5 for the opponent's reply.
            if (czescdialogu == 4 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("a5");
                gadaarab = true;

                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Udało ci się przetrwać moją małą grę";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion

            #region 5
            // postac.sprite is not set here, so the portrait stays the one step 4 chose. A step
            // with another speaker inserted before this would leave the wrong portrait showing.
            if (czescdialogu == 5 && stopthismadness == false)
            {
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Jesteś bardzo wyjątkowy";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion

            #region 6

            // Same speaker and portrait as the step before; only the text changes.
            if (czescdialogu == 6 && stopthismadness == false)
            {
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Dlatego chce żebyś zagrał jeszcze raz";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion

            #region 7

            // Still relies on the portrait set in step 4.
            if (czescdialogu == 7 && stopthismadness == false)
            {
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Tylko tym razem";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion

            #region 8

            // The last line before the match starts. It still uses the step 4 portrait.
            if (czescdialogu == 8 && stopthismadness == false)
            {
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Ze mną";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion

            #region 9

            // Closes the dialog and starts the match. stopthismadness is left false, which the
            // step 10 or 20 reached through rozpocznijgre needs in order to run. Space is ignored
            // for the 10 seconds (5 + 3 + 2) that rozpocznijgre takes.
            if (czescdialogu == 9 && stopthismadness == false)
            {
                dialogon = false;
                dialogbox.SetActive(false);
                slide.Play();
                telefon.SetActive(true);
                kamera.GetComponent<Animator>().Play("a6");
                // Plays the music cue and shows the act title for 4.5 seconds in parallel with the
                // spin.
                StartCoroutine(muzykaiakt());
                StartCoroutine(rozpocznijgre(5));

            }
            #endregion
            #region 10

            // Reached only when ktozaczyna is 1, because rozpocznijgre sets 10 for the opponent
            // starting and 20 for the player starting.
            if (czescdialogu == 10 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("arab1");
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Szansa na moją śmierć wynosi 1 na 6";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 11

            if (czescdialogu == 11 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("gracz1");
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "No shit";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 12

            // Switches to the gracz3 camera, and swaps the blur to the front object for this view.
            if (czescdialogu == 12 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("gracz3");
                rozmyciezprzodu.SetActive(true);
                rozmycieztylu.SetActive(false);
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "I mimo to że zaczynam pierwszy, szanse że zginę są bardzo małe";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 13

            if (czescdialogu == 13 && stopthismadness == false)
            {
               
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "No dobra";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 14

            // Back to the gracz1 view, so the blur pair returns to the back object.
            if (czescdialogu == 14 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("gracz1");
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Coś nie tak?";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 15

            // The player speaks twice in a row; the camera and blur from step 14 stay.
            if (czescdialogu == 15 && stopthismadness == false)
            {
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Teraz kiedy jesteś wystawiany na to, do czego zmuszałeś dziesiątki czy setki nawet niewiem ile osób";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 16

            if (czescdialogu == 16 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("arab1");
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "I nie sprawisz że przestanę";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion

            #region 17

            // Ends the opening lines of the opponent-first path and runs the opponent's first
            // pull. The latch is set to true here, so arab_strzela_w_siebie has to reset it before
            // reopening the dialog.
            if (czescdialogu == 17 && stopthismadness == false)
            {
                dialogbox.SetActive(false);
                dialogon = false;
                stopthismadness = true;
                kamera.GetComponent<Animator>().Play("arab1");
                // dopasuj_ture_araba sees czescdialogu 17 and so treats this as opponent turn 1.
                StartCoroutine(dopasuj_ture_araba());
            }

            #endregion

            #region 20

            // Reached only when ktozaczyna is 2; steps 20 to 28 lead to the player's first pull at
            // 29.
            if (czescdialogu == 20 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("arab1");
             
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Uuu komuś się tym razem nie poszczęściło";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 21

            if (czescdialogu == 21 && stopthismadness == false)
            {
                
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "No dajesz mistrzu pokaż mi twoje szczęście";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 22

            if (czescdialogu == 22 && stopthismadness == false)
            {
                // The gracz3 camera pairs with the front blur. Step 23 switches both back.
                rozmyciezprzodu.SetActive(true);
                rozmycieztylu.SetActive(false);
                kamera.GetComponent<Animator>().Play("gracz3");
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Mogę sobie tylko wyobrazić ból przez który przechodzisz...";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 23

            if (czescdialogu == 23 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("arab1");
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Zamknij morde takie teksty cię nie uratują";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 24

            if (czescdialogu == 24 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("gracz1");
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "...";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 25

            if (czescdialogu == 25 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("arab1");
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Czyżby twoja pewność siebie zanikała?";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 26

            if (czescdialogu == 26 && stopthismadness == false)
            {
             
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Już nie jesteś tym całym głownym bohaterem?";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 27

            if (czescdialogu == 27 && stopthismadness == false)
            {
               
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Wiedz tylko że klucz do wyjścia jest w mojej kieszeni";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 28

            if (czescdialogu == 28 && stopthismadness == false)
            {
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "I zdobędziesz go jedynie wtedy gdy wygrasz";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 29

            // Opens the shooting UI for the player's first turn. The counter stays at 29 while
            // dialogon is false, and strzel_siebie uses that value to know this is player turn 1.
            // The latch stays false, which gracz_strzela_w_siebie relies on because it does not
            // reset it.
            if (czescdialogu == 29 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("gracz1");
                dialogon = false;
                dialogbox.SetActive(false);
                Ui.SetActive(true);
                // Static flag on menupauzy3, set to true only while the player may act.
                // strzel_siebie and strzel_araba clear it first.
                menupauzy3.moznastrzelac = true;


            }
            #endregion

            #region 30

            // Entry after the opponent survives turn 1: arab_strzela_w_siebie sets 30 when
            // tura_araba is 1.
            if (czescdialogu == 30 && stopthismadness == false)
            {
         
                kamera.GetComponent<Animator>().Play("arab1");
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Teraz ty";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 31

            if (czescdialogu == 31 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("arab1");
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
        
                    stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Coś nie tak???";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 32

            // The opponent's line is shown from the gracz3 camera with the front blur.
            if (czescdialogu == 32 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(true);
                rozmycieztylu.SetActive(false);
                kamera.GetComponent<Animator>().Play("gracz3");
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Zobaczymy co pan czterolistna koniczynka teraz zrobi";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 33

            // Player's reply; the view and blur switch back to gracz1 and the back blur.
            if (czescdialogu == 33 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("gracz1");
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
              
                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Zabij sie";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 34

            if (czescdialogu == 34 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("arab1");
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Może to sie zaniedługo stanie";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 35

            if (czescdialogu == 35 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("arab1");


                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Napewno stanie się to komuś z nas";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 36

            if (czescdialogu == 36 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("arab1");
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Ale to już tylko kwestia losu..";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion

            #region 37

            // Player turn 2 on the opponent-first path: strzel_siebie maps 37 to tura_gracza 2.
            if (czescdialogu == 37 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("gracz1");
                dialogon = false;
                dialogbox.SetActive(false);
                Ui.SetActive(true);
                menupauzy3.moznastrzelac = true;


            }
            #endregion

            #region 40

            // Entry after the player survives turn 1 on the player-first path, which sets 40.
            if (czescdialogu == 40 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("arab1");
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Czasami ciężko pomyśleć że po nacisnięciu tego małego spustu może zakończyć się moje całe życie";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion

            #region 41

            // Steps 41 to 43 each set the same camera and blur, so any one of them can be entered
            // or removed without leaving stale view state.
            if (czescdialogu == 41 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("gracz1");
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "I mam nadzieje że rozpocznie się dla ciebie nowe";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 42

            if (czescdialogu == 42 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("gracz1");
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Tylko w piekle";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 43

            if (czescdialogu == 43 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("gracz1");
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "kurwo";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 44

            if (czescdialogu == 44 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("arab1");
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Wiesz..";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 45

            if (czescdialogu == 45 && stopthismadness == false)
            {
              
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Spodziewałem się po tobie więcej";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 46

            if (czescdialogu == 46 && stopthismadness == false)
            {
               
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Myślałem że będziesz bardziej dorosły";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 47

            if (czescdialogu == 47 && stopthismadness == false)
            {
             
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Albo inaczej dojrzały";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 48

            if (czescdialogu == 48 && stopthismadness == false)
            {
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Ale ty zachowujesz się jak dziecko";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 49

            if (czescdialogu == 49 && stopthismadness == false)
            {
               
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Zero profesjonalności";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 50

            if (czescdialogu == 50 && stopthismadness == false)
            {
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Czy naprawdę chcesz żebym cię tak zapamiętał jak wygram?";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 51

            // Opponent turn 2 on the player-first path: dopasuj_ture_araba maps 51 to tura_araba
            // 2. The latch is left false; arab_strzela_w_siebie resets it anyway.
            if (czescdialogu == 51 && stopthismadness == false)
            {
                dialogon = false;
                dialogbox.SetActive(false);
                StartCoroutine(dopasuj_ture_araba());
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("arab1");
            }

            #endregion

            #region 55

            // Entry after the player survives turn 2 (opponent-first path, naboj 2).
            if (czescdialogu == 55 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(true);
                rozmycieztylu.SetActive(false);
                kamera.GetComponent<Animator>().Play("gracz3");
                
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Dużymi krokami zbliżamy się do końca gry";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 56

            if (czescdialogu == 56 && stopthismadness == false)
            {
            
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Kto wie może już nie doczekasz się swojej kolei";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 57

            if (czescdialogu == 57 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("gracz1");
                
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "To dlaczego nie zakończymy tej gry, rozejdziemy się w dwie strony i wszyscy bedziemy szczęśliwi";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 58

            // The gracz3 view and front blur for the opponent's line; step 59 restores arab1 and
            // the back blur.
            if (czescdialogu == 58 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(true);
                rozmycieztylu.SetActive(false);
                kamera.GetComponent<Animator>().Play("gracz3");
              
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Bo życie nie zawsze jest takie kolorowe";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 59

            if (czescdialogu == 59 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("arab1");
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Powinieneś być wdzięczny że wogule możesz ze mną zagrać";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 60

            if (czescdialogu == 60 && stopthismadness == false)
            {
              
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Mogłem cię poprostu zabić i tyle by było";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 61

            if (czescdialogu == 61 && stopthismadness == false)
            {
               
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "A tak masz jakiekolwiek szanse na przeżycie";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 62

            if (czescdialogu == 62 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(true);
                rozmycieztylu.SetActive(false);
                kamera.GetComponent<Animator>().Play("gracz3");
              
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "W rzeczywistości jeśli uda ci się wygrać to uratujesz nie tylko siebie ale też przyszłe ofiary";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion

            #region 63

            // Opponent turn 3 on the opponent-first path; it maps to tura_araba 3, and naboj is 3
            // at this pull.
            if (czescdialogu == 63 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("arab1");
                StartCoroutine(dopasuj_ture_araba());
                dialogon = false;
                dialogbox.SetActive(false);

            }

            #endregion
            #region 65

            // Entry after the opponent survives turn 2 on the player-first path.
            if (czescdialogu == 65 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("gracz1");
            
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Dlaczego ja";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 66

            // Steps 66 to 69 keep the player speaking, so only the text changes and the view from
            // step 65 stays.
            if (czescdialogu == 66 && stopthismadness == false)
            {
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Dlaczego nie dasz mi poprostu iść do domu";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 67

            if (czescdialogu == 67 && stopthismadness == false)
            {
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Ja chce tylko zobaczyć moją rodzine";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion

            #region 68

            if (czescdialogu == 68 && stopthismadness == false)
            {
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Błagam daj mi chociaż do nich zadzownić żeby powiedzieć im że żyje";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
                }
            #endregion

            #region 69

            if (czescdialogu == 69 && stopthismadness == false)
            {
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Chce chociaż przez chwile usłyszeć ich głos";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion

            #region 70

            // The camera cuts to arab1 without touching the blur, so the back blur set in step 65
            // stays active.
            if (czescdialogu == 70 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("arab1");
              
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Już nie masz do kogo dzwonić";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 71

            if (czescdialogu == 71 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("gracz1");
              
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Co?";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 72

            if (czescdialogu == 72 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("arab1");
              
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "No twoja rodzina nie miała tyle szczęścia co ty";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 73

            if (czescdialogu == 73 && stopthismadness == false)
            {
                
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Ale musze przyznać twój syn był blisko";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 74

            // Steps 74 to 77 repeat the gracz1 and back-blur settings on every line.
            if (czescdialogu == 74 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("gracz1");
         
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Wiesz co";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 75

            if (czescdialogu == 75 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("gracz1");
               
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Mam już głęboko w dupie te twoje gierki";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion

            #region 76

            if (czescdialogu == 76 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("gracz1");
               
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Nie interesuje mnie czy wygram czy przegram";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion

            #region 77

            if (czescdialogu == 77 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("gracz1");
                
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Moje życie i tak nie ma już sensu";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 78

            // Player turn 3 on the player-first path: strzel_siebie maps 78 to tura_gracza 3.
            if (czescdialogu == 78 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("gracz1");
                Ui.SetActive(true);
                dialogon = false;
                dialogbox.SetActive(false);
                menupauzy3.moznastrzelac = true;

            }
            #endregion

            #region 85

            // Entry after the opponent survives turn 3 on the opponent-first path.
            if (czescdialogu == 85 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("gracz1");
              
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Zanim się strzele";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 86

            if (czescdialogu == 86 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("gracz1");
              
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Moge chociaż zadzwonić do mojej rodziny";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 87

            if (czescdialogu == 87 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("gracz1");
               
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Bo jeśli mam teraz zginąć";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 88

            if (czescdialogu == 88 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("gracz1");
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "To chce chociaż ostatni raz usłyszeć ich głos";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 89

            // Switches to the gracz3 view with the front blur for the opponent's answer.
            if (czescdialogu == 89 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(true);
                rozmycieztylu.SetActive(false);
                kamera.GetComponent<Animator>().Play("gracz3");
             
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Wiesz";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 90

            if (czescdialogu == 90 && stopthismadness == false)
            {
              
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Łagodne mówienie i pocieszanie to nie moja bajka";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion

            #region 91

            // The camera returns to arab1 with the back blur for the next opponent lines.
            if (czescdialogu == 91 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("arab1");
              
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Więc powiem ci to prosto w twarz";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            
            }
            #endregion
            #region 92

            if (czescdialogu == 92 && stopthismadness == false)
            {
                
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Twoja rodzina nie żyje";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 93

            // The front blur and the gracz3 view come back for this pair of opponent lines.
            if (czescdialogu == 93 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(true);
                 rozmycieztylu.SetActive(false);
                kamera.GetComponent<Animator>().Play("gracz3");
               
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Twoja żona, syn córka wszyscy kaput";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 94

            if (czescdialogu == 94 && stopthismadness == false)
            {
            
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Można powiedzieć że nie mają w genach tyle szczęścia co ty";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 95

            // The player answers from gracz1 with the back blur.
            if (czescdialogu == 95 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("gracz1");
               
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Nie...";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 96

            if (czescdialogu == 96 && stopthismadness == false)
            {
             
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Ty żartujesz";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());

            }
            #endregion
            #region 97

            // One opponent line from the gracz3 view, between the player's steps 96 and 98.
            if (czescdialogu == 97 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(true);
                 rozmycieztylu.SetActive(false);
                kamera.GetComponent<Animator>().Play("gracz3");
               
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Ale może do nich dołaczysz";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 98

            if (czescdialogu == 98 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("gracz1");
               
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Więc nie tylko mnie porwałeś";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 99

            if (czescdialogu == 99 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("gracz1");
               
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Ale też całą moją rodzine";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 100

            if (czescdialogu == 100 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("arab1");
              
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Na to wygląda";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion

            #region 101

            // Player turn 4 on the opponent-first path: strzel_siebie maps 101 to tura_gracza 4,
            // and naboj is 4 at this pull.
            if (czescdialogu == 101 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("gracz1");
                dialogon = false;
                dialogbox.SetActive(false);
                Ui.SetActive(true);
                menupauzy3.moznastrzelac = true;

            }
            #endregion

            #region 105
            // Entry after the player survives turn 3 on the player-first path.
            if (czescdialogu == 105 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("arab1");
              
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "No ale nie bądź już taki zły";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 106
            if (czescdialogu == 106 && stopthismadness == false)
            {
               
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Złość piękności szkodzi";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 107
            if (czescdialogu == 107 && stopthismadness == false)
            {
               
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Teraz jest moja kolej";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 108
            if (czescdialogu == 108 && stopthismadness == false)
            {
                
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Moge teraz umrzeć a ty wtedy zwycięsko wrócisz do domu";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 109
            // The player takes over for steps 109 to 111 in the gracz1 view.
            if (czescdialogu == 109 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("gracz1");
               
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Ty chyba nie rozumiesz";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 110
            if (czescdialogu == 110 && stopthismadness == false)
            {
             
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "ZABIŁEŚ MOJĄ RODZINE";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 111
            if (czescdialogu == 111 && stopthismadness == false)
            {
               
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "DO KOGO MAM WRÓCIĆ";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 112
            // Steps 112 and 113 show the opponent from the gracz3 view with the front blur.
            if (czescdialogu == 112 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(true);
                 rozmycieztylu.SetActive(false);
                kamera.GetComponent<Animator>().Play("gracz3");
             
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Ja zawsze byłem sam";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 113
            if (czescdialogu == 113 && stopthismadness == false)
            {
             
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Nie miałem mamy taty babci nikogo";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 114
            if (czescdialogu == 114 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("gracz1");
               
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "I NIE POWINIENEŚ TY PSYCHOPATO";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 115
            if (czescdialogu == 115 && stopthismadness == false)
            {
               
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "IM TEŻ BYŚ PEWNIE KAZAŁ GRAĆ W ROSYJSKĄ RULETKE";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 116
            // The camera cuts to arab1 for the opponent's last line before turn 4; the blur stays
            // on the back object set in step 114.
            if (czescdialogu == 116 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("arab1");
             
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Może gdybym miał kogoś to nigdy nie był bym taki";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion

            #region 117

            // Opponent turn 4 on the player-first path maps to tura_araba 4.
            if (czescdialogu == 117 && stopthismadness == false)
            {
                dialogon = false;
                dialogbox.SetActive(false);
                StartCoroutine(dopasuj_ture_araba());
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("arab1");
            }

            #endregion

            #region 120

            // Entry after the opponent survives turn 4 on the player-first path.
            if (czescdialogu == 120 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(true);
                rozmycieztylu.SetActive(false);
                kamera.GetComponent<Animator>().Play("gracz3");
              
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                // The escaped characters are two zero-width spaces. TypeText appends them like any
                // other character, so they each still take one typing delay and one voice blip.
                dialogtxt.text = "Szansa, że \u200B\u200Bumrzesz wynosi teraz jeden do dwóch.";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 121
            if (czescdialogu == 121 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("arab1");
              
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "To prawdopodobieństwo jest dość wysokie co nie?";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 122
            if (czescdialogu == 122 && stopthismadness == false)
            {
                
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Teraz panikujesz i zastanawiasz się co zrobić";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 123
            if (czescdialogu == 123 && stopthismadness == false)
            {
              
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Założę się, że wiem co chodzi ci po głowie.";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 124
            // Uses the gracz1 camera while the opponent keeps speaking; the portrait and label
            // stay on the opponent.
            if (czescdialogu == 124 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("gracz1");
             
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "„Mam już broń.";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 125
            if (czescdialogu == 125 && stopthismadness == false)
            {
                
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "„Kogo obchodzą zasady? Po prostu wyceluję w tego dupka, pociągne za spust kilka razy i rozwale mu ten brzydki ryj";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 126
            if (czescdialogu == 126 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("arab1");
               
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Cóż, czy się mylę?";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 127
            if (czescdialogu == 127 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(true);
                rozmycieztylu.SetActive(false);
                kamera.GetComponent<Animator>().Play("gracz3");
                
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Klucz do wyjścia jest w mojej kieszeni.";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 128
            if (czescdialogu == 128 && stopthismadness == false)
            {
              
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Wystarczy, że mnie zabijesz i jesteś wolny";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 129
            if (czescdialogu == 129 && stopthismadness == false)
            {
                
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Jeśli jednak to zrobisz, będziesz musiał mi przyznać racje do jednej rzeczy.";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 130
            if (czescdialogu == 130 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("arab1");
               
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Jesteś bezwartościowym śmieciem który wydostał się ze śmietnika tylko poprzez oszustwo";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 131
            if (czescdialogu == 131 && stopthismadness == false)
            {
               
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "I masz w sobie zero męstwa i sprawiedliwości";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 132
            // Player turn 5 on the player-first path: strzel_siebie maps 132 to tura_gracza 5, and
            // naboj is 5 at this pull.
            if (czescdialogu == 132 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("gracz1");
                dialogon = false;
                dialogbox.SetActive(false);
                Ui.SetActive(true);
                menupauzy3.moznastrzelac = true;
            }
            #endregion

            #region 135
            // Entry after the player survives turn 4 on the opponent-first path; no camera or blur
            // is set, so the view from before the shot stays.
            if (czescdialogu == 135 && stopthismadness == false)
            {
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Moje szanse na śmierć to teraz 50/50";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 136

            if (czescdialogu == 136 && stopthismadness == false)
            {
               
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "To jak orzeł i reszka o moje życie";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion

            #region 137
            // The player answers without a camera change; steps 137 to 141 only swap the text.
            if (czescdialogu == 137 && stopthismadness == false)
            {
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "I NIE WIDZISZ CO JEST ZŁEGO W TEJ GRZE???";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion

            #region 138

            if (czescdialogu == 138 && stopthismadness == false)
            {
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Dlaczego to sobie robisz??";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 139

            if (czescdialogu == 139 && stopthismadness == false)
            {
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Co masz z tego?";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 140

            if (czescdialogu == 140 && stopthismadness == false)
            {
               
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Teraz dosłownie bawisz się na krawędzi życia i śmierci";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 141

            if (czescdialogu == 141 && stopthismadness == false)
            {
             
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "DLACZEGO NIE ZAKOŃCZYSZ TEJ GRY???????";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 142

            if (czescdialogu == 142 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("arab1");
                
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "...";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 143

            // Opponent turn 5 on the opponent-first path maps to tura_araba 5, the last self-pull
            // before the ending.
            if (czescdialogu == 143 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("arab1");
                StartCoroutine(dopasuj_ture_araba());
                dialogon = false;
                dialogbox.SetActive(false);

            }

            #endregion
            #region 145

            // Entry after the player survives turn 5 on the player-first path, where five pulls
            // have been used.
            if (czescdialogu == 145 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("gracz1");
               
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                // Contains the same two zero-width spaces as step 120, each typed as its own
                // letter.
                dialogtxt.text = "Szansa, że \u200B\u200Bumrzesz wynosi teraz 100%";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 146

            if (czescdialogu == 146 && stopthismadness == false)
            {
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Dokładnie";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion

            #region 147

            // Plays the arab3 camera with the front blur while the player speaks.
            if (czescdialogu == 147 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(true);
                rozmycieztylu.SetActive(false);
                kamera.GetComponent<Animator>().Play("arab3");
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Kogo interesują zasady?";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 148

            if (czescdialogu == 148 && stopthismadness == false)
            {
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Jedyne co musisz teraz zrobić, to raz nacisnąć ten spust";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 149

            if (czescdialogu == 149 && stopthismadness == false)
            {
               
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "I możesz mnie zabić tu na miejscu";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 150

            if (czescdialogu == 150 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("gracz1");
              
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Ale musisz mi przyznać racje do jednej żeczy.";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 151

            if (czescdialogu == 151 && stopthismadness == false)
            {
            
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Jedyne co w życiu robisz to zakładasz ten swój arabski strój";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 152

            if (czescdialogu == 152 && stopthismadness == false)
            {
            
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Latasz po lasach i ulicach po nocach i porywasz ludzi";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 153

            if (czescdialogu == 153 && stopthismadness == false)
            {
             
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "I każesz im grać w tą swoją cała gre";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 154

            if (czescdialogu == 154 && stopthismadness == false)
            {
            
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Oni umierają";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 155

            if (czescdialogu == 155 && stopthismadness == false)
            {
            
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Tracą rodziny";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 156

            if (czescdialogu == 156 && stopthismadness == false)
            {
            
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "A ty";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 157

            // Steps 157 to 160 show the player's lines in the arab3 view; step 161 restores gracz1
            // and the back blur.
            if (czescdialogu == 157 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(true);
                rozmycieztylu.SetActive(false);
                kamera.GetComponent<Animator>().Play("arab3");
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Patrzysz sie i uważasz za jakiegoś boga";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 158

            if (czescdialogu == 158 && stopthismadness == false)
            {
            
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Ale kiedy jesteś wystawiany na to, na co wystawiałeś innych";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 159

            if (czescdialogu == 159 && stopthismadness == false)
            {
               
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "I masz przegrać w ten sam sposób, w jaki inni przegrywali";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 160

            if (czescdialogu == 160 && stopthismadness == false)
            {
          
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "To z podkulonym ogonem uciekasz i zgrywasz ofiare";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 161

            if (czescdialogu == 161 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("gracz1");
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "Bo jesteś niczym tylko jebanym psem";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 162

            // Closing step of the player-first path. dopasuj_ture_araba sees 162 and runs the
            // final sequence instead of a normal pull, so no camera or blur is set here.
            if (czescdialogu == 162 && stopthismadness == false)
            {
                dialogon = false;
                dialogbox.SetActive(false);
                StartCoroutine(dopasuj_ture_araba());
            }

            #endregion
            #region 165

            // Entry after the opponent survives turn 5 on the opponent-first path.
            if (czescdialogu == 165 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("arab1");
               
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Wiem co teraz myślisz";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 166
            if (czescdialogu == 166 && stopthismadness == false)
            {
                
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Wiem że masz pistolet i możesz mnie zastrzelić wziąść klucz i wyjść";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion

            #region 167

            if (czescdialogu == 167 && stopthismadness == false)
            {
              
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Ale czy naprawde chcesz to zrobić?";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion

            #region 168

            if (czescdialogu == 168 && stopthismadness == false)
            {
                gadaarab = false;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = gracz;
                postactxt.text = "Ty";
                dialogtxt.text = "A co jeżeli tak zrobie";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 169

            // The gracz3 view and front blur for this reply; step 170 switches both back.
            if (czescdialogu == 169 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(true);
                 rozmycieztylu.SetActive(false);
                kamera.GetComponent<Animator>().Play("gracz3");
              
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "To tylko bardziej sobię uświadomisz jak dziecinny jesteś";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion

            #region 170

            if (czescdialogu == 170 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("arab1");
              
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Dalej możesz mi udowodnić że masz w sobie chodziaż trochę sprawiedliwości";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 171

            // Final choice on the opponent-first path. The UI opens with the camera on arab1.
            // strzelsiebie at 171 runs the final sequence, and strzelaraba runs the click loop
            // that leads to step 175.
            if (czescdialogu == 171 && stopthismadness == false)
            {
                kamera.GetComponent<Animator>().Play("arab1");
                dialogon = false;
                Ui.SetActive(true);
                dialogbox.SetActive(false);
                menupauzy3.moznastrzelac = true;

            }
            #endregion

            #region 175

            // Reached only from strzelarabazakonczenie, one second after strzel_araba runs past
            // naboj 6.
            if (czescdialogu == 175 && stopthismadness == false)
            {
                rozmyciezprzodu.SetActive(false);
                rozmycieztylu.SetActive(true);
                kamera.GetComponent<Animator>().Play("arab1");
               
                gadaarab = true;
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;

                stopthismadness = true;
                postac.sprite = arabimg;
                postactxt.text = "Zesty Arab";
                dialogtxt.text = "Wiedziałem że jesteś beznadziejny...";
                fullText = dialogtxt.text;
                dialogtxt.text = string.Empty;
                StartCoroutine(TypeText());
            }
            #endregion
            #region 176

            // Closes the dialog for good and runs zabicie_araba_smierc, which ends on the death
            // screen rather than loading a scene.
            if (czescdialogu == 176 && stopthismadness == false)
            {
                dialogbox.SetActive(false);
                dialogon = false;
                StartCoroutine(zabicie_araba_smierc());
            }
            #endregion
        }
        #endregion
    }

    /// <summary>
    /// Sets umarlII, fades in panell, flashes grcz with the death sound for one second, then shows
    /// the death screen after 3 seconds in total. restart or wrocdomenu continue from there.
    /// </summary>
    IEnumerator zabicie_araba_smierc ()
    {
        umarlII = true;
        panell.SetActive(true);
        yield return new WaitForSeconds(1);
        grcz.SetActive(true);
        death.Play();
        yield return new WaitForSeconds(1f);
        death.Stop();
        grcz.SetActive(false);
        yield return new WaitForSeconds(1f);
        deathscreen.SetActive(true); deathscreen.GetComponent<Animator>().Play("pojawianie"); deathscreenmuzyka.Play();
    }
    /// <summary>
    /// Opening sequence. It hides the loading object, starts the seated intro animations and camera
    /// moves, and finally opens the dialog at step 1.
    /// </summary>
    IEnumerator poczatki()
    {
        yield return new WaitForSeconds(2);
        wczytywanie.SetActive(false);
        yield return new WaitForSeconds(1);
        panel.GetComponent<Animator>().Play("star");
        gracz2.SetActive(true);
        Ubrania.Play();

        // Uses the length of the first clip in the controller. With startTime 3 and a 6-second
        // clip, normalizedTime is 0.5, so the state starts halfway through.
        float clipLength = animator.runtimeAnimatorController.animationClips[0].length;
        float normalizedTime = startTime / clipLength;
        animator.Play(animationStateName, 0, normalizedTime);

        yield return new WaitForSeconds(3f);
        kamera.GetComponent<Animator>().Play("a1");
        arabani.GetComponent<Animator>().Play("siedzi");
        yield return new WaitForSeconds(3f);
        gracz2ani.GetComponent<Animator>().Play("siedzi");
        kamera.GetComponent<Animator>().Play("a2");
        // Order matters: dialogon, the cleared latch and czescdialogu 1 are all set before the
        // next Update, which then shows step 1 without a key press.
        dialogon = true;
        stopthismadness = false;

        czescdialogu = 1f;
        dialogbox.SetActive(true);
       
    }

   /// <summary>
   /// Appends one character per tick and replays the voice chosen by gadaarab on each letter.
   /// AudioSource.Play restarts a sound already playing, which gives the clipped blip. Update ends
   /// it early with StopAllCoroutines when Space is pressed.
   /// </summary>
   IEnumerator TypeText()
    {
        // fullText is read once when the loop starts, so clearing it in Update does not change a
        // loop already running; that loop is stopped instead.
        foreach (char letter in fullText)
        {
            dialogtxt.text += letter;
            if (gadaarab)
            {
                dialo.Play();
            }
            else
            graczvoice.Play();
            yield return new WaitForSeconds(typingSpeed);
        }
    }

    /// <summary>
    /// Plays saygoodbye after 0.4 seconds and shows akt for 4.5 seconds. The shot and ending
    /// coroutines stop saygoodbye later.
    /// </summary>
    IEnumerator muzykaiakt()
    {
        yield return new WaitForSeconds(0.4f);
        saygoodbye.Play();
        akt.SetActive(true);
        yield return new WaitForSeconds(4.5f);
        akt.SetActive(false);
    }

    /// <summary>
    /// Starts a round: it picks the first shooter, sets the firing pull, resets naboj, plays the
    /// spin, and after delay + 5 seconds reopens the dialog at 10 or 20. Step 9 passes a 5-second
    /// delay and restartuj passes 0.
    /// </summary>
    IEnumerator rozpocznijgre(float delay)
    {

        yield return new WaitForSeconds(delay);
        gracz2ani.GetComponent<Animator>().Play("siedzi");

        rewolwer.SetActive(true);
        // The int overload excludes the upper bound, so the result is 1 or 2. It is stored as a
        // float and compared with ==, which is exact for these values.
        ktozaczyna = Random.Range(1, 3);
        // With equal bounds the int overload returns 6, so the sixth pull of the round is the
        // loaded one. Pulls alternate starting with ktozaczyna, so pull 6 falls to the second
        // shooter.
        nabojwyb = Random.Range(6, 6);
        // naboj counts from 1, so it equals the number of the pull about to be made.
        naboj = 1;
       
        kamera.GetComponent<Animator>().Play("a7");
        spin.Play();
        if (ktozaczyna == 1)
        {
            rewolwer.GetComponent<Animator>().Play("krecenie");
        }

        if (ktozaczyna == 2)
        {
            rewolwer.GetComponent<Animator>().Play("krecenie2");
        }
        yield return new WaitForSeconds(3);
        if (ktozaczyna == 1)
        {
            kamera.GetComponent<Animator>().Play("zaczarab");
        }
        if (ktozaczyna == 2)
        {
            kamera.GetComponent<Animator>().Play("zaczgracz");
        }
        yield return new WaitForSeconds(2);

        rewolwer.SetActive(false);


        // The latch is left as the caller had it. From step 9 it is still false, so the first line
        // of the chosen path shows at once.
        if (ktozaczyna == 1)
        {
            dialogon = true;
            czescdialogu = 10;
            dialogbox.SetActive(true);
        }
        if (ktozaczyna == 2)
        {
            dialogon = true;
            czescdialogu = 20;
            dialogbox.SetActive(true);
        }

    }

    /// <summary>
    /// The opponent's self-shot. On the loaded pull it plays the shot and runs smiercaraba.
    /// Otherwise it plays the empty click and throws the revolver to the player's side. After 6
    /// seconds it reopens the dialog at the step for this tura_araba. Either way naboj goes up by
    /// one.
    /// </summary>
    IEnumerator arab_strzela_w_siebie()
    {
        if (naboj == nabojwyb)
        {
            strzal.Play(); StartCoroutine(smiercaraba());
        }
        else
        {
            // Hides the copy that arrived from the player's side before launching the other copy
            // toward the player.
            rigidbodyrewolwer2.SetActive(false);
            empty.Play();
            yield return new WaitForSeconds(2);
            // The revolver is placed at a fixed point and given a velocity of (0, 0, -27) × 4 =
            // (0, 0, -108), the opposite z direction from the player's throw.
            rigidbodyrewolwer.SetActive(true);
            rigidbodyrewolwer.transform.position = new Vector3(7.9f, 115.5f, 36f);

            rigidbodyrewolwer.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, -27) * 4;

            gundrop.Play();
            kamera.GetComponent<Animator>().Play("gracz2pisto");
            gracz2ani.GetComponent<Animator>().Play("siedzi");
            yield return new WaitForSeconds(4);
            dialogon = true;
            dialogbox.SetActive(true);
            // Step 17 left the latch true, so this reset is what lets the reopened step's block
            // run.
            stopthismadness = false;
            // tura_araba is read only after the 2-second and 4-second waits, so dopasuj_ture_araba
            // can assign it right after starting this coroutine. Turn 1 opens step 30, 2 opens 65,
            // 3 opens 85, 4 opens 120 and 5 opens 165.
            if (tura_araba == 1) { czescdialogu = 30; }

            if (tura_araba == 2) { czescdialogu = 65; }

            if (tura_araba == 3) { czescdialogu = 85; }

            if (tura_araba == 4) { czescdialogu = 120; }

            if (tura_araba == 5) { czescdialogu = 165; }
        }
        // On the loaded pull this runs at once, before smiercaraba finishes, because the firing
        // branch does not yield.
        naboj++;

    }

    /// <summary>
    /// Mirrors the opponent's version for the player. It shoots and dies on the loaded pull, or
    /// clicks, throws the revolver back, and reopens the dialog at the step for this tura_gracza.
    /// Unlike arab_strzela_w_siebie it does not reset the latch; it relies on the steps that open
    /// the UI having left it false.
    /// </summary>
    IEnumerator gracz_strzela_w_siebie()
    {
        if (naboj == nabojwyb)
        {
            strzal.Play();
            StartCoroutine(smiercgracza());
        }
        else
        {
            // Hides the player's copy, then launches rigidbodyrewolwer2 from the other end (z -38)
            // at (0, 0, 108) toward the opponent.
            rigidbodyrewolwer.SetActive(false);
            empty.Play();
            yield return new WaitForSeconds(2);
            rigidbodyrewolwer2.SetActive(true);
            rigidbodyrewolwer2.transform.position = new Vector3(7.9f, 115.5f, -38f);

            rigidbodyrewolwer2.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 27) * 4;

            gundrop.Play();
            kamera.GetComponent<Animator>().Play("arabpisto");
            yield return new WaitForSeconds(4);
            dialogon = true;
            dialogbox.SetActive(true);

            // Turn 1 opens step 40, 2 opens 55, 3 opens 105, 4 opens 135 and 5 opens 145. The read
            // happens after two waits, which gives strzel_siebie time to assign tura_gracza.
            if (tura_gracza == 1) { czescdialogu = 40; }

            if (tura_gracza == 2) { czescdialogu = 55; }

            if (tura_gracza == 3) { czescdialogu = 105; }

            if (tura_gracza == 4) { czescdialogu = 135; }

            if (tura_gracza == 5) { czescdialogu = 145; }
        }
        // Counts this pull whether or not it fired.
        naboj++;

    }
    /// <summary>
    /// Public wrapper that starts strzel_siebie for callers outside this class.
    /// </summary>
    public void strzelsiebie()
    {
        StartCoroutine(strzel_siebie());
    }

    /// <summary>
    /// Handles the player's self-shot. It hides the UI, then uses the step the counter is frozen on
    /// to work out which turn this is. At 171 it plays the long final sequence instead. Any other
    /// step value only hides the UI.
    /// </summary>
    public IEnumerator strzel_siebie()
    {


        menupauzy3.moznastrzelac = false;
        Ui.SetActive(false);

        // StartCoroutine runs gracz_strzela_w_siebie up to its first wait before returning, so
        // tura_gracza is set here before that coroutine reads it. On the loaded pull, the value is
        // set after the death sequence has already started.
        if (czescdialogu == 29)
        {
            StartCoroutine(gracz_strzela_w_siebie());
            tura_gracza = 1;
        }

        if (czescdialogu == 37)
        {
            StartCoroutine(gracz_strzela_w_siebie());
            tura_gracza = 2;
        }

        if (czescdialogu == 78)
        {
            StartCoroutine(gracz_strzela_w_siebie());
            tura_gracza = 3;
        }

        if (czescdialogu == 101)
        {
            StartCoroutine(gracz_strzela_w_siebie());
            tura_gracza = 4;
        }
        if (czescdialogu == 132)
        {
            StartCoroutine(gracz_strzela_w_siebie());
            tura_gracza = 5;
        }

        // The final ending: after the 12.8-second camera and music sequence, the shot plays and
        // smiercgraczawin loads scene 4.
        if (czescdialogu == 171)
        {

            kamera.GetComponent<Animator>().Play("gracz2final");
            zakonczenie.Play();
            saygoodbye.Stop();
            yield return new WaitForSeconds(12.8f);
            strzal.Play();
            StartCoroutine(smiercgraczawin());

        }


    }

    /// <summary>
    /// Maps each step that closes the dialog before the opponent's pull (17, 51, 63, 117, 143) to
    /// tura_araba 1 to 5 and runs the pull. At 162 it plays the opponent's final sequence instead.
    /// </summary>
    IEnumerator dopasuj_ture_araba()
    {
        // The same ordering as in strzel_siebie: the coroutine yields before reading tura_araba,
        // so assigning it after the start call is in time.
        if (czescdialogu == 17)
        {
            StartCoroutine(arab_strzela_w_siebie());
            tura_araba = 1;
        }

        if (czescdialogu == 51)
        {
            StartCoroutine(arab_strzela_w_siebie());
            tura_araba = 2;
        }

        if (czescdialogu == 63)
        {
            StartCoroutine(arab_strzela_w_siebie());
            tura_araba = 3;
        }

        if (czescdialogu == 117)
        {
            StartCoroutine(arab_strzela_w_siebie());
            tura_araba = 4;
        }

        if (czescdialogu == 143)
        {
            StartCoroutine(arab_strzela_w_siebie());
            tura_araba = 5;
        }
        // After 12.8 seconds of camera and music, smiercarabawin plays the death and loads scene
        // 4.
        if (czescdialogu == 162)
        {
            kamera.GetComponent<Animator>().Play("arabfinal");
            zakonczenie.Play();
            saygoodbye.Stop();
            yield return new WaitForSeconds(12.8f);
            strzal.Play();
            StartCoroutine(smiercarabawin());
        }


    }



    /// <summary>
    /// The player fires at the opponent. Each check clicks empty and counts a pull until naboj
    /// passes 6, then hands over to strzelarabazakonczenie. With naboj 1 that is six clicks 0.2
    /// seconds apart before the seventh check ends it. At step 171, naboj is 6, so there is one
    /// click and then the ending.
    /// </summary>
    IEnumerator strzel_araba()
    {


        // Clears the static flag and hides the UI first, so the player cannot start another shot
        // while the clicks play.
        menupauzy3.moznastrzelac = false;

        kamera.GetComponent<Animator>().Play("arab1");
        Ui.SetActive(false);
        saygoodbye.Stop();


        // naboj > 6 means all six pulls are spent. yield break stops this loop after the ending
        // coroutine has started.
        if (naboj > 6) { StartCoroutine(strzelarabazakonczenie()); yield break; }
        else
        { empty.Play(); }
        naboj++;
        yield return new WaitForSeconds(0.2f);
        if (naboj > 6) { StartCoroutine(strzelarabazakonczenie()); yield break; } else
        { empty.Play(); }
        naboj++;
        yield return new WaitForSeconds(0.2f);
        if (naboj > 6) { StartCoroutine(strzelarabazakonczenie()); yield break; } else { empty.Play(); }
        naboj++;
        yield return new WaitForSeconds(0.2f);
        if (naboj > 6) { StartCoroutine(strzelarabazakonczenie()); yield break; } else { empty.Play(); }
        naboj++;
        yield return new WaitForSeconds(0.2f);
        if (naboj > 6) { StartCoroutine(strzelarabazakonczenie()); yield break; } else { empty.Play(); }
        naboj++;
        yield return new WaitForSeconds(0.2f);
        if (naboj > 6) { StartCoroutine(strzelarabazakonczenie()); yield break; } else { empty.Play(); }
        naboj++;
        yield return new WaitForSeconds(0.2f);
        if (naboj > 6) { StartCoroutine(strzelarabazakonczenie()); yield break; } else { empty.Play(); }
        naboj++;
        yield return new WaitForSeconds(0.2f);
    }

    /// <summary>
    /// Public wrapper that starts strzel_araba for callers outside this class.
    /// </summary>
    public void strzelaraba()
    {
        StartCoroutine(strzel_araba());
    }

    /// <summary>
    /// Waits one second after the clicks, then reopens the dialog at step 175. It does not touch
    /// the latch; the steps that open the UI leave it false, so step 175 shows at once.
    /// </summary>
    IEnumerator strzelarabazakonczenie()
    {

        yield return new WaitForSeconds(1f);
        dialogon = true;
        dialogbox.SetActive(true);
        czescdialogu = 175;
    }

    /// <summary>
    /// The opponent's death on the loaded pull. It shows blood, plays the death animation and the
    /// body-fall sound, fades panell in, and loads scene 4 after 6 seconds.
    /// </summary>
    IEnumerator smiercaraba()
    {
        saygoodbye.Stop();
        krew.SetActive(true); krew.GetComponent<Animator>().Play("krew");
        kamera.GetComponent<Animator>().Play("arab1");
        arabani.GetComponent<Animator>().Play("smierc");
        yield return new WaitForSeconds(2f);
        cialoospada.Play(); yield return new WaitForSeconds(3f); krew.SetActive(false);
        panell.SetActive(true);

        yield return new WaitForSeconds(1f);
        // Loads by build index, so scene 4 depends on the order set in the build settings.
        SceneManager.LoadScene(4);
    }

    /// <summary>
    /// The player's death on the loaded pull. It sets umarlII and runs the same blood and fall
    /// timing as smiercaraba, then ends on the death screen instead of loading a scene.
    /// </summary>
    IEnumerator smiercgracza()
    {
        umarlII = true;
        saygoodbye.Stop();
        krew.SetActive(true); krew.GetComponent<Animator>().Play("krew");
        kamera.GetComponent<Animator>().Play("gracz22");
        gracz2ani.GetComponent<Animator>().Play("smierc");
        yield return new WaitForSeconds(2f);
        cialoospada.Play();
        yield return new WaitForSeconds(3f);
        krew.SetActive(false);

        panell.SetActive(true);
        yield return new WaitForSeconds(1f);
        deathscreen.SetActive(true); deathscreen.GetComponent<Animator>().Play("pojawianie"); deathscreenmuzyka.Play();
    }
   
    /// <summary>
    /// The player's death in the final sequence. It is the same as smiercgracza but leaves umarlII
    /// alone and loads scene 4 instead of showing the death screen.
    /// </summary>
    IEnumerator smiercgraczawin()
    {
        krew.SetActive(true); krew.GetComponent<Animator>().Play("krew");
        kamera.GetComponent<Animator>().Play("gracz22");
        gracz2ani.GetComponent<Animator>().Play("smierc");
        yield return new WaitForSeconds(2f);
        cialoospada.Play();
        yield return new WaitForSeconds(3f);
        krew.SetActive(false);

        panell.SetActive(true);
        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(4);
    }
    /// <summary>
    /// The opponent's death in the final sequence started from step 162. krew stays active until
    /// scene 4 loads, about 6 seconds after the start.
    /// </summary>
    IEnumerator smiercarabawin()
    {
        krew.SetActive(true); krew.GetComponent<Animator>().Play("krew");
         arabani.GetComponent<Animator>().Play("smierc");
        yield return new WaitForSeconds(2f);
        cialoospada.Play();
        yield return new WaitForSeconds(3f);

        panell.SetActive(true);
        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(4);
    }

    /// <summary>
    /// Public wrapper that starts restartuj for callers outside this class.
    /// </summary>
    public void restart()
    {
        StartCoroutine(restartuj());
    }
    /// <summary>
    /// Starts a new round after a death. It sets odrodzenieII, stops the death music and the lamp,
    /// hides both revolver copies and the death screen, fades through panell for one second, then
    /// restarts the music and reruns rozpocznijgre with no delay.
    /// </summary>
    IEnumerator restartuj()
    {
        odrodzenieII = true;
        deathscreenmuzyka.Stop();
        lampa.Stop();
        rigidbodyrewolwer.SetActive(false);
        rigidbodyrewolwer2.SetActive(false);
        deathscreen.SetActive(false);
        panell.SetActive(true);
        yield return new WaitForSeconds(1f);
        panell.SetActive(false);
        saygoodbye.Play();
        lampa.Play();
        // rozpocznijgre draws a new first shooter and resets naboj to 1. czescdialogu, the tura_
        // fields and the latch keep their values until that coroutine sets the counter to 10 or
        // 20.
        StartCoroutine(rozpocznijgre(0));
    }

    /// <summary>
    /// Returns to scene 0, turning the loading object on just before the call. LoadScene finishes
    /// the switch at the end of the frame.
    /// </summary>
    public void wrocdomenu()
    {
        deathscreen.SetActive(false);
        wczytywanie.SetActive(true);
        SceneManager.LoadScene(0);
    }
}
