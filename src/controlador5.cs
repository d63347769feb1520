/*
 * Runs the player's fighter in a one-on-one fight scene. Each frame, Update reads six on-screen
 * buttons to start attacks, a special or a shield. It also advances the timer that ends each
 * action and spawns or destroys effect objects, while OnCollisionEnter applies hits from the
 * opponent. Health and energy changes are mirrored into barravida5, the position into x and
 * game5.xw, and special-attack flags are traded with enemy5 through static fields. Awake must find
 * the buttons, and Start must reset the statics, before the first Update.
 */
using FastControls;
using UnityEngine;
using UnityEngine.SceneManagement;

public class controlador5 : MonoBehaviour
{
    /// <summary>
    /// Source of the six buttons looked up in Awake; Update reads them without null checks, so it
    /// must be assigned in the scene.
    /// </summary>
    public FastControlsRenderer fastControlsRenderer;

    public Animation anim;
    public GameObject camara1;
    public GameObject camara2;
    public GameObject camera3;

    public GameObject sespada;
    public GameObject spuño;
    public GameObject spatada;

    public GameObject spoder;
    public GameObject spoder2;
    public GameObject ecubriendo;
    public GameObject scaido;
    public GameObject SlashEffect;
    public GameObject spoder3;
    public GameObject SecondSlashEffect;

    public GameObject Sangrepokita;
    public GameObject Sangremucha;
    public GameObject Sangremaso;

    /// <summary>
    /// Each p-prefixed field holds the instance spawned from the matching prefab above, so a later
    /// frame can destroy it.
    /// </summary>
    private GameObject psespada;
    private GameObject pspuño;
    private GameObject pspatada;
    private GameObject pspoder;
    private GameObject pspoder2;
    private GameObject pecubriendo;
    private GameObject pcaido;
    private GameObject psla;
    private GameObject pspoder3;
    private GameObject psla2;

    private GameObject pSangrepokita;
    private GameObject pSangreMucha;
    private GameObject psangremaso;

    private Vector2 PosicionInicial;

    [SerializeField]
    private float SwipMinY;
    [SerializeField]
    private float SwipMinX;

    /// <summary>
    /// Records the last attack started: 1 for the kick, 2 for Attack4, 4 for Attack2.
    /// </summary>
    private int golpe = 1;

    /// <summary>
    /// Each action flag is paired with a timer that Update advances by deltaTime while the flag is
    /// set, clearing both at a threshold. While any of ataque to ataque4, golpeado or caido is
    /// true, no new attack starts and the fighter neither idles nor runs.
    /// </summary>
    private bool ataque;
    private float tiempoataque;
    private bool golpeado;
    private float tiempogolpeado;

    private float tiempocaido;
    private bool caido;
    private bool corriendo;
    private bool cubriendo;
    private bool cubrido;
    /// <summary>
    /// Shared by the three effect cleanups. When more than one is active, each adds deltaTime to it
    /// in the same frame, and the first to pass one second resets it to 0 for the others too.
    /// </summary>
    private float tiemposonidos;
    private bool bsespada;
    private bool bspuño;
    private bool bpspatada;
    /// <summary>
    /// Written each frame from the fighter's position and compared with game5.xe to choose between
    /// idling and running.
    /// </summary>
    public static float x = 0;
    public static float y;
    public static float z;
    private int palomita;
    /// <summary>
    /// Health starts at 300 and energy at 256; every change to them in this class is repeated on
    /// barravida5.vida and barravida5.vida3.
    /// </summary>
    private float vida = 300f;
    private float poder = 256;
    private float tiempopoder;
    private float tiempoperder;
    /// <summary>
    /// Start clears these statics; perdio turns true once health is gone, and pespecial is raised
    /// when the special's effects spawn.
    /// </summary>
    public static bool perdio;
    public static bool pespecial;

    private bool slah;
    private bool slah2;
    private float tiempogolpe;
    private float tiempogolpe2;

    private bool ataque2;
    private bool ataque3;
    private bool ataque4;

    private float tiempoa1;
    private float tiempoa2;
    private float tiempoa3;
    private float tiempoa4;

    private bool sl;
    private bool sl2;

    /// <summary>
    /// Starts true, so each round opens with a one-second push to the left; a beam hit starts it
    /// again.
    /// </summary>
    private bool bmover;
    private float tiempomover;

    private bool sncaido;

    /// <summary>
    /// True from the special's button press until the special ends at 2.1 seconds.
    /// </summary>
    public static bool iespecial;
    private Button mButtonA = null;
    private Button mButtonB = null;
    private Button mButtonC = null;
    private Button mButtonD = null;
    private Button mButtonE = null;
    private Button mButtonF = null;

    /// <summary>
    /// Looks the buttons up by name once; if the renderer is unassigned they stay null.
    /// </summary>
    private void Awake()
    {
        if (fastControlsRenderer != null)
        {
            mButtonA = fastControlsRenderer.GetButtonByName("ButtonA");
            mButtonB = fastControlsRenderer.GetButtonByName("ButtonB");
            mButtonC = fastControlsRenderer.GetButtonByName("ButtonC");
            mButtonD = fastControlsRenderer.GetButtonByName("ButtonD");
            mButtonE = fastControlsRenderer.GetButtonByName("ButtonE");
            mButtonF = fastControlsRenderer.GetButtonByName("ButtonF");
        }
    }

    private bool ps2;
    private float tiempocubrio;

    /// <summary>
    /// Statics keep their values across scene loads, so every one this fighter uses is reset here
    /// along with the per-round state; only camara2 is left active.
    /// </summary>
    private void Start()
    {
        pespecial = false;

        camera3.SetActive(false);
        camara1.SetActive(false);
        camara2.SetActive(true);
        iespecial = false;
        poderlanzado = false;
        ps2 = false;
        // Empties the shared result text that the win branch fills later.
        game5.cadena = string.Empty;
        ganado = false;
        tiempocubrio = 0;
        sncaido = false;

        bmover = true;
        tiempomover = 0;
        tiempogolpe2 = 0;
        slah2 = false;
        sl2 = false;
        sl = false;
        ataque = false;
        ataque2 = false;
        ataque3 = false;
        ataque4 = false;
        pespecial = false;

        // Mirrors the starting 300 health and 256 energy on the bars, with vida2 and vidadec
        // zeroed.
        barravida5.vida = 300;
        barravida5.vida2 = 0;
        barravida5.vida3 = 256;
        barravida5.vidadec = 0;

        corriendo = false;
        golpe = 1;
        caido = false;
        golpeado = false;
        cubriendo = false;
        cubrido = false;
        tiempoperder = 0;
        vida = 300;
        poder = 256;
        tiemposonidos = 0;
        tiempopoder = 0;

        tiempocaido = 0;
        tiempogolpeado = 0;

        tiempoataque = 0;

        perdio = false;

    }

    private bool ganado;
    private bool poderlanzado;
    /// <summary>
    /// While health is above 0, either the win sequence or the fight logic runs; at 0 or below only
    /// the death branch runs. The fight logic goes in order: energy regain, position, effect and
    /// action timers, idle or run, then button input. A press therefore acts on flags already
    /// advanced this frame.
    /// </summary>
    private void Update()
    {

        if (vida > 0)
        {
            if (enemy5.perdio)
            {
                anim.CrossFade("Win");
                // ganado makes the win count rise only once per scene, although this branch runs
                // every frame.
                if (!ganado)
                {
                    game5.palomitawarrio++;
                    ganado = true;
                }
                // Two seconds after the win, a count above 1 loads scene 2. Otherwise the round
                // number rises, the result text is set and scene 10 loads. For example, a count
                // that reaches 2 here goes straight to scene 2.
                if (game5.palomitawarrio > 1)
                {
                    tiempoperder = tiempoperder + 1f * Time.deltaTime;
                    if (tiempoperder > 2)
                    {
                        SceneManager.LoadScene(2);
                        tiempoperder = 0;
                    }
                }
                else
                {
                    tiempoperder = tiempoperder + 1f * Time.deltaTime;
                    if (tiempoperder > 2)
                    {
                        game5.round++;
                        game5.cadena = "YOU WIN";
                        SceneManager.LoadScene(10);
                        tiempoperder = 0;
                    }
                }
            }
            else
            {

                // Energy regains 50 every 5 seconds while below 256, and stops at the cap: 220
                // becomes 256.
                tiempopoder = tiempopoder + 1f * Time.deltaTime;
                if (tiempopoder > 5 && poder < 256)
                {
                    float recarga = Mathf.Clamp(256f - poder, 0f, 50f);
                    poder = poder + recarga;
                    barravida5.vida3 += recarga;
                    tiempopoder = 0;
                }
                // Read before this frame's movement, so the idle range check below uses the
                // position at the start of the frame.
                x = transform.position.x;
                game5.xw = transform.position.x;
                // Each cleanup destroys its effect object one second after the attack that spawned
                // it set the flag.
                if (bspuño)
                {
                    tiemposonidos = tiemposonidos + 1f * Time.deltaTime;
                    if (tiemposonidos > 1)
                    {
                        Destroy(pspuño);
                        bspuño = false;
                        tiemposonidos = 0;
                    }
                }
                // Shield lockout: for one second after the shield is raised, it cannot be raised
                // again and OnCollisionEnter ignores hits.
                if (cubrido)
                {
                    tiempocubrio = tiempocubrio + 1f * Time.deltaTime;
                    if (tiempocubrio > 1)
                    {

                        cubrido = false;
                        tiempocubrio = 0;
                    }
                }
                if (bsespada)
                {
                    tiemposonidos = tiemposonidos + 1f * Time.deltaTime;
                    if (tiemposonidos > 1)
                    {
                        Destroy(psespada);
                        bsespada = false;
                        tiemposonidos = 0;
                    }
                }
                if (slah2)
                {
                    tiempogolpe2 = tiempogolpe2 + 1f * Time.deltaTime;
                    if (tiempogolpe2 > 0.2f && !sl2)
                    {
                        psla2 = Instantiate(SecondSlashEffect, new Vector3(transform.position.x, transform.position.y + 2, -10), SlashEffect.transform.rotation);
                        sl = true;
                    }
                    if (tiempogolpe2 > 1)
                    {
                        tiempogolpe2 = 0;
                        slah2 = false;
                        sl2 = false;

                    }
                }
                // Set by the kick. At 0.2 seconds SlashEffect is spawned once, guarded by sl, and
                // after one second both flags clear for the next kick.
                if (slah)
                {
                    tiempogolpe = tiempogolpe + 1f * Time.deltaTime;
                    if (tiempogolpe > 0.2f && !sl)
                    {
                        psla = Instantiate(SlashEffect, new Vector3(transform.position.x + 0.5f, transform.position.y + 1, -10.5f), SlashEffect.transform.rotation);
                        sl = true;

                    }
                    if (tiempogolpe > 1)
                    {
                        tiempogolpe = 0;
                        slah = false;
                        sl = false;

                    }
                }
                if (bpspatada)
                {
                    tiemposonidos = tiemposonidos + 1f * Time.deltaTime;
                    if (tiemposonidos > 1)
                    {
                        Destroy(pspatada);
                        bpspatada = false;
                        tiemposonidos = 0;
                    }
                }
                // Raised by the opponent's special. It costs 65 health and a knockdown even during
                // the shield lockout, and it is cleared here so it counts once.
                if (enemy5.pespecial)
                {


                    vida = vida - 65;
                    barravida5.vida -= 65;
                    anim["Recover"].speed = 2f;
                    anim.CrossFade("Recover");
                    caido = true;
                    enemy5.pespecial = false;

                }
                // Pushes the fighter left 0.1 units per frame for one second, with no further move
                // once x is at or below -11. The distance depends on frame rate: about 6 units at
                // 60 frames per second.
                if (bmover)
                {
                    tiempomover = tiempomover + 1f * Time.deltaTime;
                    if (x > -11)
                    {
                        transform.position = new Vector3(transform.position.x - 0.1f, transform.position.y, transform.position.z);
                    }
                    if (tiempomover > 1)
                    {
                        bmover = false;
                        tiempomover = 0;
                    }
                }
                // Knockdown lasts 1.7 seconds, and at 1.2 seconds the scaido effect appears 2
                // units ahead. At the end the effect is destroyed, hit stun is cleared and
                // enemy5.iespecial is reset so the opponent can use its special again.
                if (caido)
                {
                    tiempocaido = tiempocaido + 1f * Time.deltaTime;
                    if (tiempocaido > 1.2f && !sncaido)
                    {
                        pcaido = Instantiate(scaido,
                                             new Vector3(transform.position.x + 2, transform.position.y, -10),
                                             sespada.transform.rotation);
                        sncaido = true;

                    }

                    if (tiempocaido > 1.7f)
                    {
                        enemy5.iespecial = false;
                        Destroy(pcaido);
                        caido = false;
                        golpeado = false;
                        tiempocaido = 0;
                        sncaido = false;

                    }
                }
                // Hit stun of 0.3 seconds after a hand hit.
                if (golpeado)
                {

                    tiempogolpeado = tiempogolpeado + 1f * Time.deltaTime;
                    if (tiempogolpeado > 0.3f)
                    {
                        golpeado = false;
                        tiempogolpeado = 0;
                    }

                }

                // Attack2 lasts one second. At 0.6 seconds it spawns the spoder projectile and
                // takes its 50 energy, only once, guarded by poderlanzado. If a hit cancels it
                // before then, no energy is spent.
                if (ataque2)
                {
                    tiempoa2 = tiempoa2 + 1f * Time.deltaTime;
                    if (tiempoa2 > 0.6f && !poderlanzado)
                    {
                        pspoder = Instantiate(spoder,
                                                  new Vector3(transform.position.x + 1, transform.position.y + 1.1f, -10),
                                                  spoder.transform.rotation);
                        bpspatada = true;
                        poder = poder - 50;
                        barravida5.vida3 -= 50;
                        poderlanzado = true;

                    }

                    if (tiempoa2 > 1)
                    {
                        ataque2 = false;
                        tiempoa2 = 0;
                        poderlanzado = false;
                    }
                }

                if (ataque3)
                {
                    tiempoa3 = tiempoa3 + 1f * Time.deltaTime;
                    // Both special effects spawn once, at 1.1 seconds, and pespecial is raised for
                    // the opponent. The cost is 150, which the start check asks for.
                    if (tiempoa3 > 1.1f && !ps2)
                    {
                        pspoder2 = Instantiate(spoder2,
                                             new Vector3(transform.position.x + 2.5f, transform.position.y, -10),
                                             spoder3.transform.rotation);
                        pspoder3 = Instantiate(spoder3,
                                            new Vector3(transform.position.x + 2.5f, transform.position.y, -10),
                                            spoder3.transform.rotation);
                        pespecial = true;
                        poder = poder - 150;
                        barravida5.vida3 -= 150;

                        ps2 = true;
                    }


                    // At 2.1 seconds the special ends and iespecial is cleared.
                    if (tiempoa3 > 2.1f)
                    {
                        ataque3 = false;
                        tiempoa3 = 0;
                        ps2 = false;
                        iespecial = false;
                    }
                }

                // Attack4 locks other actions for one second; ataque below, used by Attack1 and
                // the kick, locks them for 0.7 seconds.
                if (ataque4)
                {
                    tiempoa4 = tiempoa4 + 1f * Time.deltaTime;
                    if (tiempoa4 > 1)
                    {
                        ataque4 = false;
                        tiempoa4 = 0;

                    }
                }

                if (ataque)
                {
                    tiempoataque = tiempoataque + 1f * Time.deltaTime;
                    if (tiempoataque > 0.7f)
                    {
                        ataque = false;
                        tiempoataque = 0;

                    }
                }
                //IDLE
                if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                {


                    // Example with game5.xe = 5: the fighter idles only while x is strictly
                    // between 3 and 4, and from x = 2 it runs right 0.1 units a frame until
                    // inside. Idling also restores camara2 after the special's camera3 and sets
                    // movecamera5.posicion.
                    if (x > game5.xe - 2 && x < game5.xe - 1)
                    {

                        anim.CrossFade("Idle");

                        camera3.SetActive(false);

                        camara1.SetActive(false);
                        camara2.SetActive(true);
                        movecamera5.posicion = true;

                        corriendo = false;
                    }
                    else
                    {
                        anim.CrossFade("Run");
                        transform.position = new Vector3(transform.position.x + 0.1f, transform.position.y, transform.position.z);
                        corriendo = true;
                    }

                }




                //cubrir

                if (mButtonC.isDown && !cubrido)
                {
                    // The shield can be raised during any other action, even a knockdown. The
                    // one-second cubrido lockout is its only gate, and each use costs 20 energy.
                    game5.mensaje = "Escudo Activado";
                    pecubriendo = Instantiate(ecubriendo,
                                             new Vector3(transform.position.x, transform.position.y, -10),
                                             ecubriendo.transform.rotation);
                    cubrido = true;
                    poder = poder - 20;
                    barravida5.vida3 -= 20;

                }



                //golpeo A
                if (mButtonB.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                {
                    // Attack1 plays at double speed, spawns no effect and holds ataque for 0.7
                    // seconds.
                    anim["Attack1"].speed = 2f;
                    game5.mensaje = string.Empty;
                    anim.CrossFade("Attack1");
                    ataque = true;
                    slah = false;
                }


                //special IS2 Ulti
                if (mButtonA.isDown)
                {
                    // The special cannot start while either side's special is running, nor with
                    // less than its 150 energy, when the message is shown instead.
                    if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido && poder >= 150 && !enemy5.iespecial && !pespecial)
                    {

                        // The special swaps to camera3, which the idle branch swaps back once the
                        // fighter is in range again.
                        camera3.SetActive(true);

                        camara1.SetActive(false);
                        camara2.SetActive(false);

                        anim.CrossFade("Attack3");
                        game5.mensaje = string.Empty;
                        // The effect is kept in pspatada, and bpspatada has it destroyed after a
                        // second.
                        pspatada = Instantiate(spuño, new Vector3(transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
                        bpspatada = true;
                        iespecial = true;
                        ataque3 = true;

                    }
                    // Checked on every press, so the message also shows when the special was
                    // blocked for another reason as well.
                    if (poder < 150)
                    {
                        game5.mensaje = "Low Energy for this Attack";
                    }

                }

                //golpeo B

                if (mButtonD.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                {
                    // Attack4 spawns the sespada effect 2 units ahead, costs no energy and lasts
                    // one second.
                    anim["Attack4"].speed = 2f;
                    anim.CrossFade("Attack4");
                    ataque4 = true;
                    game5.mensaje = string.Empty;
                    golpe = 2;
                    psespada = Instantiate(sespada, new Vector3(transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
                    bsespada = true;

                }



                //Golpe3
                if (mButtonF.isDown)
                {
                    // Needs more than 50 energy to start, but the 50 is only taken when the
                    // projectile spawns 0.6 seconds later.
                    if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido && poder > 50)
                    {
                        anim["Attack2"].speed = 2f;
                        anim.CrossFade("Attack2");
                        ataque2 = true;
                        golpe = 4;
                        psespada = Instantiate(sespada, new Vector3(transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
                        bsespada = true;

                        game5.mensaje = string.Empty;

                    }
                    if (poder < 50)
                    {
                        game5.mensaje = "Low Energy for this Attack";


                    }

                }
                //Golpe5
                if (mButtonE.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                {
                    // The kick spawns the sespada effect and sets slah, so SlashEffect follows 0.2
                    // seconds later.
                    anim.CrossFade("Kick");
                    ataque = true;
                    golpe = 1;
                    psespada = Instantiate(sespada, new Vector3(transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);

                    bsespada = true;
                    slah = true;
                    game5.mensaje = string.Empty;
                }

            }
        }
        else
        {

            // Runs every frame once health is at or below 0; no input, timer or win check is
            // processed after that.
            anim.CrossFade("Death");
            perdio = true;

        }

    }

    /// <summary>
    /// Hits are matched by the colliding object's name. All three kinds are ignored while knocked
    /// down, during the shield lockout or during the special.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {

        if (collision.gameObject.name == "Bip02_R_Hand" && !caido && !cubrido && !ataque3)
        {

            game5.mensaje = string.Empty;
            // A hand hit cancels any running attack and restarts its timers, so a new attack
            // counts from 0. Clearing poderlanzado lets the next Attack2 spawn its projectile.
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            tiempoataque = 0; tiempoa2 = 0; tiempoa4 = 0; poderlanzado = false;
            caido = false;
            anim.CrossFade("Hit");

            golpeado = true;
            pSangrepokita = Instantiate(Sangrepokita,
                                            new Vector3(transform.position.x, transform.position.y + 1, -10),
                                            Sangrepokita.transform.rotation);
            vida = vida - 5;
            barravida5.vida -= 5;

        }
        // Same result as the right hand: 5 health, 0.3 seconds of hit stun and the Sangrepokita
        // effect.
        if (collision.gameObject.name == "Bip02_L_Hand" && !caido && !cubrido && !ataque3)
        {

            game5.mensaje = string.Empty;
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            tiempoataque = 0; tiempoa2 = 0; tiempoa4 = 0; poderlanzado = false;
            caido = false;
            anim.CrossFade("Hit");

            golpeado = true;
            pSangrepokita = Instantiate(Sangrepokita,
                                            new Vector3(transform.position.x, transform.position.y + 1, -10),
                                            Sangrepokita.transform.rotation);
            vida = vida - 5;
            barravida5.vida -= 5;

        }
        // The beam costs 60 health, knocks the fighter down and pushes it back, unless shielded.
        if (collision.gameObject.name == "ElectricBeam(Clone)" && !caido && !cubrido && !ataque3)
        {


            game5.mensaje = string.Empty;
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            tiempoataque = 0; tiempoa2 = 0; tiempoa4 = 0; poderlanzado = false;
            // Unlike a hand hit, golpeado is cleared and caido set, so the fighter stays down for
            // the 1.7-second knockdown.
            golpeado = false;
            anim.CrossFade("Recover");

            caido = true;
            vida = vida - 60;
            barravida5.vida -= 60;
            // Restarts the one-second leftward push handled in Update.
            bmover = true;
        }
    }
}
