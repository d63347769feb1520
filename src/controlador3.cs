/*
 * Runs the player's fighter in a timed one-on-one bout and keeps the fighter's health, energy and
 * action flags in step with static fields that other fight classes read and write. Awake looks up
 * six on-screen buttons, Start resets every field for a new round, and Update drives each frame.
 * While health is above zero, Update first checks for a win. Otherwise it refills energy, advances
 * the timers that end attacks and knockdowns, walks toward the enemy, and turns button presses
 * into attacks that spawn effect prefabs. OnCollisionEnter takes damage from the enemy's hands and
 * shots.
 */
using FastControls;
using UnityEngine;
using UnityEngine.SceneManagement;

public class controlador3 : MonoBehaviour
{
    /// <summary>
    /// Refreshed from the transform at the start of each live frame and compared with game3.xe to
    /// decide between standing and running.
    /// </summary>
    public static float x = 0;
    public FastControlsRenderer fastControlsRenderer;
    //Get the actual UI controller scripts, for modifying behaviour.
    private Button mButtonA;
    private Button mButtonB;
    private Button mButtonC;
    private Button mButtonD;
    private Button mButtonE;
    private Button mButtonF; 
    /// <summary>
    /// Set to 1 by the kick, 2 by Attack4 and 4 by Attack2.
    /// </summary>
    private int golpe = 1;
    private Vector2 PosicionInicial;
    [SerializeField]
    private float SwipMinY;
    [SerializeField]
    private float SwipMinX;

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
    public GameObject sla;
    public GameObject spoder3;
    public GameObject sla2;


    /// <summary>
    /// Spawned instances are kept here so the timers in Update can Destroy them later.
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



    private bool ataque;
    /// <summary>
    /// vida and poder start at 300 and 256, matching barravida3.vida and barravida3.vida3. Every
    /// change to one is made to the other in the same step.
    /// </summary>
    private float vida = 300f;
    private float poder = 256f;
    /// <summary>
    /// Each tiempo field grows by Time.deltaTime only while its flag is set, and goes back to 0
    /// when that flag's time runs out.
    /// </summary>
    private float tiempoataque;

    public static float y;
    public static float z;
    private int palomita;

    /// <summary>
    /// While any of ataque to ataque4, golpeado or caido is set, no new attack starts and the
    /// fighter does not walk.
    /// </summary>
    private bool ataque2;
    private bool ataque3;
    private bool ataque4;
    public GameObject Sangrepokita;
    public GameObject Sangremucha;
    public GameObject Sangremaso;
    private GameObject pSangrepokita;
    private GameObject pSangreMucha;
    private GameObject psangremaso;

    private bool golpeado;
    private float tiempogolpeado;
    private float tiempocaido;
    private bool caido;
    private bool corriendo;
    private bool cubriendo;
    private bool cubrido;
    /// <summary>
    /// One timer serves bspuño, bsespada and bpspatada. Each flag that is set adds deltaTime to it
    /// in the same frame, and the first to pass one second resets it.
    /// </summary>
    private float tiemposonidos;
    private bool bsespada;
    private bool bspuño;
    private bool bpspatada;
    private float tiempopoder;
    private float tiempoperder;
    /// <summary>
    /// Set each frame once vida is at or below zero; Start clears it.
    /// </summary>
    public static bool perdio;

    /// <summary>
    /// Set when the special's projectiles spawn. While it is true, the F button starts no attack.
    /// </summary>
    public static bool pespecial;
    private bool slah;
    private bool slah2;
    private float tiempogolpe;
    private float tiempogolpe2;

    private float tiempoa1;
    private float tiempoa2;
    private float tiempoa3;
    private float tiempoa4;
    private bool sl;
    private bool sl2;

    private bool bmover;
    private float tiempomover;

    private bool sncaido;
    /// <summary>
    /// True from an accepted A press until the special ends at 2.1 seconds.
    /// </summary>
    public static bool iespecial;
    private bool ps2;
    private float tiempocubrio;
    /// <summary>
    /// Makes the win count once, even though the win branch runs every frame after the enemy loses.
    /// </summary>
    private bool ganado;

    private bool poderlanzado;

    //This is how you get the controller scripts in the animated UI.
    private void Awake()
    {
        // With no renderer assigned, all six buttons stay null.
        if (this.fastControlsRenderer != null)
        {
            this.mButtonA = this.fastControlsRenderer.GetButtonByName("ButtonA");
            this.mButtonB = this.fastControlsRenderer.GetButtonByName("ButtonB");
            this.mButtonC = this.fastControlsRenderer.GetButtonByName("ButtonC");
            this.mButtonD = this.fastControlsRenderer.GetButtonByName("ButtonD");
            this.mButtonE = this.fastControlsRenderer.GetButtonByName("ButtonE");
            this.mButtonF = this.fastControlsRenderer.GetButtonByName("ButtonF");
        }
    
}
// Use this for initialization
    void Start()
    {

        // Static fields keep their values across scene loads, so every shared value this class
        // owns is set back to its starting value here.
        pespecial = false;
        camera3.SetActive(false);
        camara1.SetActive(false);
        camara2.SetActive(true);
        iespecial = false;
        poderlanzado = false;
       

        ps2 = false;

        game3.cadena = string.Empty;

        ganado = false;

        tiempocubrio = 0f;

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
        // The bars start full to match vida 300 and poder 256.
        barravida3.vida = 300;
        barravida3.vida2 = 0;
        barravida3.vida3 = 256;
        barravida3.vidadec = 0;

        corriendo = false;
        golpe = 1;
        caido = false;
        golpeado = false;
        cubriendo = false;
        cubrido = false;
        tiempoperder = 0;
        vida = 300f;
        poder = 256f;
        tiemposonidos = 0f;
        tiempopoder = 0f;
        tiempocaido = 0f;
        tiempogolpeado = 0f;
        tiempoataque = 0f;
        perdio = false;
    }

    // Update is called once per frame
    void Update()
    {
        // At zero health or below, only the Death animation plays. No timer, button or movement is
        // processed.
        if (vida > 0f)
        {
            // The enemy's loss ends the fight for this fighter. Nothing below runs while the win
            // animation plays.
            if (enemy3.perdio) //PERSONAJE GANADOR
            {

                anim.CrossFade("Win");

                if (!ganado)
                {
                    game3.palomitawarrio += 1;
                    ganado = true;
                }

                // The first win takes palomitawarrio from 0 to 1, so after two seconds the round
                // counter goes up and scene 7 loads. A later win, with a count above 1, loads
                // scene 12 instead.
                if (game3.palomitawarrio > 1)
                {
                    tiempoperder += 1f * Time.deltaTime;
                    if (tiempoperder > 2f)
                    {
                        SceneManager.LoadScene(12);

                        tiempoperder = 0f;
                    }


                }
                else
                {
                    tiempoperder += 1f * Time.deltaTime;
                    if (tiempoperder > 2f)
                    {
                        game3.round = game3.round + 1;
                        game3.cadena = "YOU WIN";

                        SceneManager.LoadScene(7);

                        tiempoperder = 0f;
                    }
                }

            }
            else
            {
                tiempopoder += 1f * Time.deltaTime;
                // Energy comes back 50 points at a time every five seconds while it is below 256,
                // and stops at 256: from 250 it rises to 256.
                if (tiempopoder > 5f && poder < 256f)
                {
                    float recarga = Mathf.Clamp(256f - poder, 0f, 50f);
                    poder += recarga;
                    barravida3.vida3 = barravida3.vida3 + recarga;
                    tiempopoder = 0f;
                }



                // x is taken before this frame's movement, so the range check below uses the
                // position from the end of the last frame.
                x = transform.position.x; //Me dice la posicion x de mi peleador
                game3.xw = transform.position.x; //Guardo la posicoon en una variable estatica


                #region Atakes
                // Each sound effect lives one second on the shared timer and is then destroyed.
                if (bspuño)
                {
                    tiemposonidos += 1f * Time.deltaTime;
                    if (tiemposonidos > 1f)
                    {
                        Destroy(pspuño);
                        bspuño = false;
                        tiemposonidos = 0f;
                    }
                }

                // The shield lasts one second. During it, hand and shot collisions are ignored and
                // C cannot raise a second shield.
                if (cubrido)
                {
                    tiempocubrio += 1f * Time.deltaTime;
                    if (tiempocubrio > 1f)
                    {
                        cubrido = false;
                        tiempocubrio = 0f;
                    }
                }

                if (bsespada)
                {
                    tiemposonidos += 1f * Time.deltaTime;
                    if (tiemposonidos > 1f)
                    {
                        Destroy(psespada);
                        bsespada = false;
                        tiemposonidos = 0f;
                    }
                }

                if (slah2)
                {
                    tiempogolpe2 += 1f * Time.deltaTime;
                    if (tiempogolpe2 > 0.2f && !sl2)
                    {
                        psla2 = Instantiate(sla2, new Vector3(transform.position.x, transform.position.y + 2f, -10), sla.transform.rotation);
                        sl = true;
                    }
                    if (tiempogolpe2 > 1f)
                    {
                        tiempogolpe2 = 0f;
                        slah2 = false;
                        sl2 = false;
                    }
                }

                // Set by the kick. At 0.2 seconds, sl lets sla spawn once. At one second the flags
                // clear, which is after the kick's own 0.7-second ataque has ended.
                if (slah)
                {
                    tiempogolpe += 1f * Time.deltaTime;
                    if (tiempogolpe > 0.2f && !sl)
                    {
                        psla = Instantiate(sla, new Vector3(transform.position.x + 0.5f, transform.position.y + 1f, -10.5f), sla.transform.rotation);
                        sl = true;
                    }
                    if (tiempogolpe > 1f)
                    {
                        tiempogolpe = 0f;
                        slah = false;
                        sl = false;
                    }
                }
                if (bpspatada)
                {
                    tiemposonidos += 1f * Time.deltaTime;
                    if (tiemposonidos > 1f)
                    {
                        Destroy(pspatada);
                        bpspatada = false;
                        tiemposonidos = 0f;
                    }
                }
                // The enemy's special costs 55 health and knocks the fighter down whether or not
                // the shield is up. The flag is cleared so the damage lands once.
                if (enemy3.pespecial)
                {
                    vida -= 55f;
                    barravida3.vida = barravida3.vida - 55;
                    anim["Recover"].speed = 2f;
                    anim.CrossFade("Recover");


                    caido = true;
                    enemy3.pespecial = false;
                }
                #endregion
                #region Movements
                // The push moves 0.1 units per frame rather than per second, so its distance
                // depends on frame rate, about 6 units at 60 fps. It stops moving at x = -11 or
                // below.
                if (bmover)
                {
                    tiempomover += 1f * Time.deltaTime;
                    if ((x>-11f))
                    {
                        transform.position = new Vector3(transform.position.x - .1f, transform.position.y, transform.position.z);
                    }
                    if (tiempomover > 1f)
                    {
                        bmover = false;
                        tiempomover = 0f;
                    }
                }

                // The fall sound spawns once at 1.2 seconds. At 1.7 seconds the knockdown ends and
                // enemy3.iespecial is cleared, which the A button checks before starting the
                // special.
                if (caido)
                {
                    tiempocaido += 1f * Time.deltaTime;
                    if (tiempocaido > 1.2f && !sncaido)
                    {
                        pcaido = Instantiate(scaido, new Vector3(transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
                        sncaido = true;
                    }
                    if (tiempocaido > 1.7f)
                    {
                        enemy3.iespecial = false;
                      
                        Destroy(pcaido);
                        caido = false;
                        golpeado = false;
                        tiempocaido = 0f;
                        sncaido = false;
                    }
                }
                // A hand hit leaves the fighter staggered for 0.3 seconds.
                if (golpeado)
                {
                    tiempogolpeado += 1f * Time.deltaTime;
                    if (tiempogolpeado > .3f)
                    {
                        golpeado = false;
                        tiempogolpeado = 0f;
                    }
                }
                if (ataque2)
                {
                    tiempoa2 += 1f * Time.deltaTime;
                    // The projectile comes out 0.6 seconds into the attack and costs 50 energy;
                    // poderlanzado keeps it to one projectile per attack, until the flag is reset
                    // at one second or by a hit.
                    if (tiempoa2 > 0.6f)
                    {
                        if (!poderlanzado)
                        {
                            pspoder = Instantiate(spoder, new Vector3(transform.position.x + 1, transform.position.y + 1.1f, -10), spoder.transform.rotation);
                            bpspatada = true;
                            poder = poder - 50f;
                            barravida3.vida3 = barravida3.vida3 - 50;
                            poderlanzado = true;
                        }
                        
                    }
                    if (tiempoa2 > 1f)
                    {
                        ataque2 = false;
                        tiempoa2 = 0f;
                        poderlanzado = false;
                    }
                }
                if (ataque3)
                {
                    tiempoa3 += 1f * Time.deltaTime;
                    // The special fires at 1.1 seconds and costs 150 energy, which the button asks
                    // for. ps2 keeps it to one firing.
                    if (tiempoa3 > 1.1f && !ps2)
                    {
                        pspoder2 = Instantiate(spoder2, new Vector3(transform.position.x + 2.5f, transform.position.y, -10), spoder3.transform.rotation);
                        pspoder3 = Instantiate(spoder3, new Vector3(transform.position.x + 2.5f, transform.position.y, -10), spoder3.transform.rotation);
                        pespecial = true;
                        poder = poder - 150f;
                        barravida3.vida3 = barravida3.vida3 - 150;
                        ps2 = true;
                    }
                    // At 2.1 seconds the special ends. Clearing iespecial lets the enemy side see
                    // that it is over.
                    if (tiempoa3 > 2.1f)
                    {
                        ataque3 = false;
                        tiempoa3 = 0f;
                        ps2 = false;
                        iespecial = false;

                    }
                }
                if (ataque4)
                {
                    tiempoa4 += 1f * Time.deltaTime;
                    if (tiempoa4 > 1f)
                    {
                        ataque4 = false;
                        tiempoa4 = 0f;
                    }
                }
                // Shared by Attack1 and the kick, each of which locks other actions for 0.7
                // seconds.
                if (ataque)
                {
                    tiempoataque += 1f * Time.deltaTime;
                    if (tiempoataque > 0.7f)
                    {
                        ataque = false;
                        tiempoataque = 0f;
                    }
                }
                #endregion



                // With no action running, the fighter stands only inside a one-unit window behind
                // the enemy. For example, with xe = 5 it idles only for 3 < x < 4. Anywhere else
                // it plays Run and moves 0.1 to the right per frame.
                if ((!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido))      //Animaciones
                {

                    if (x > game3.xe - 2f  && x < game3.xe-1f)
                    {
                        anim.CrossFade("Idle");
                        camera3.SetActive(false);
                        camara1.SetActive(false);
                        camara2.SetActive(true);
                        corriendo = false;
                        movecamera3.posicion = true;
                    }
                    else
                    {

                        anim.CrossFade("Run");
                        transform.position = new Vector3(transform.position.x + 0.1f, transform.position.y, transform.position.z);

                        corriendo = true;

                    }
                }
                
                // The shield costs 20 energy whenever it is raised, and it does not take the
                // attack flags into account.
                if (mButtonC.isDown && !cubrido)
                {
                    game3.mensaje = "Escudo Activado";
                    
                    pecubriendo = Instantiate(ecubriendo, new Vector3(transform.position.x, transform.position.y, -10), ecubriendo.transform.rotation);
                    cubrido = true;
                    poder = poder - 20f;
                    barravida3.vida3 = barravida3.vida3 - 20;
                }

                // The buttons are checked in this order: C, B, A, D, F, E. An attack started
                // earlier in the frame sets a flag that blocks the later ones, so a press of
                // several buttons takes the first in that order.
                if (mButtonB.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                {
                    anim["Attack1"].speed = 2f;
                    game3.mensaje = string.Empty;
                    anim.CrossFade("Attack1");
                    ataque = true;
                    slah = false;
                }
                
                // The special needs 150 energy but deducts it only when it fires at 1.1 seconds.
                // The enemy must not be in its own special. The sound is stored as pspatada so the
                // kick sound timer removes it after one second.
                if (mButtonA.isDown)
                {
                    if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido && poder >= 150f && !enemy3.iespecial)
                    {
                        camera3.SetActive(true);
                        camara1.SetActive(false);
                        camara2.SetActive(false);
                        anim.CrossFade("Attack3");
                        game3.mensaje = string.Empty;

                        pspatada = Instantiate(spuño, new Vector3(transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
                        bpspatada = true;

                        iespecial = true;

                        ataque3 = true;
                    }
                    // The low-energy message is given whenever the attack lacks its 150 energy.
                    if (poder < 150f)
                    {
                        game3.mensaje = "Low Energy for this Attack";
                    }
                }

                // Attack4 plays at double speed and locks actions for one second through ataque4.
                if (mButtonD.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                {
                    anim["Attack4"].speed = 2f;
                    anim.CrossFade("Attack4");
                    ataque4 = true;
                    game3.mensaje = string.Empty;
                    golpe = 2;

                    psespada = Instantiate(sespada, new Vector3(transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
                    bsespada = true;

                }

                // The attack needs more than 50 energy, but the message appears only below 50. At
                // exactly 50, neither the attack nor the message happens.
                if (mButtonF.isDown)
                {
                    if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido && poder > 50f && !pespecial)
                    {

                        anim["Attack2"].speed = 2f;
                        anim.CrossFade("Attack2");
                        ataque2 = true;
                        golpe = 4;
                        psespada = Instantiate(sespada, new Vector3(transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
                        bsespada = true;
                        game3.mensaje = string.Empty;
                    }
                    if (poder < 50f)
                    {
                        game3.mensaje = "Low Energy for this Attack";
                    }
                }
                // The kick uses the same 0.7-second lock as Attack1 and also starts the slah timer
                // that spawns sla.
                if (mButtonE.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                {
                    anim.CrossFade("Kick");
                    ataque = true;
                    golpe = 1;
                    psespada = Instantiate(sespada, new Vector3(transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
                    bsespada = true;
                    slah = true;
                    game3.mensaje = string.Empty;


                }

            }
        }
        else
        {
            anim.CrossFade("Death");
            perdio = true;
        }
    }

    /// <summary>
    /// Hits are recognised by the name of the colliding object. Nothing lands while the fighter is
    /// down, shielded, or in the special. Because ataque3 is excluded, tiempoa3 needs no reset
    /// here.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        if ((collision.gameObject.name == "Bip01_R_Finger3Nubp") && (!(caido||cubrido|| ataque3)))
        {
            game3.mensaje = string.Empty;
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            // Resetting the timers along with their flags makes the next attack start its count
            // from zero.
            tiempoataque = 0; tiempoa2 = 0; tiempoa4 = 0; poderlanzado = false;
            caido = false;
            anim.CrossFade("Hit");
            golpeado = true;
            pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, -10), Sangrepokita.transform.rotation);
            vida -= 5f;
            barravida3.vida -= 5;



        }
        if ((collision.gameObject.name == "Bip01_L_Finger3Nubp") && (!(caido || cubrido || ataque3)))
        {
            game3.mensaje = string.Empty;
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            tiempoataque = 0; tiempoa2 = 0; tiempoa4 = 0; poderlanzado = false;
            caido = false;
            anim.CrossFade("Hit");
            golpeado = true;
            pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, -10), Sangrepokita.transform.rotation);
            vida -= 5f;
            barravida3.vida -= 5;


        }
        // The shield stops this 45-point shot as it does the hand hits. The shot knocks the
        // fighter down and starts the one-second leftward push.
        if ((collision.gameObject.name == "PhotonShotMobile(Clone)") && (!caido&&!cubrido) && !ataque3)
        {
            game3.mensaje = string.Empty;
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            tiempoataque = 0; tiempoa2 = 0; tiempoa4 = 0; poderlanzado = false;
            // The knockdown takes the place of a stagger, and the caido timer in Update ends it
            // after 1.7 seconds.
            golpeado = false;
            anim.CrossFade("Recover");
            caido = true;
            vida -= 45f;
            barravida3.vida = barravida3.vida - 45;

            bmover = true;


        }

       
    }
    
}
