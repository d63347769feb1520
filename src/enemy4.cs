/*
 * Runs an enemy fighter as a per-frame state machine: Start resets every counter and the
 * barravida4 and game4 values it shares, Update advances timers, picks a random action when idle
 * and moves the fighter, and OnCollisionEnter applies hits chosen by the touching object's name.
 * The boolean flags (ataque, ataque2 to ataque4, golpeado, caido, parado, corriendo) gate each
 * other, since a new action is only rolled while none is set, and each flag is cleared by its own
 * timer. Each change to vida or poder is mirrored into barravida4.vida2 or barravida4.vida9. At
 * zero vida Update only plays Death1 and raises perdio.
 */
using UnityEngine;
using UnityEngine.Animations;
using UnityEngine.SceneManagement;

public class enemy4 : MonoBehaviour
{
    public Animation anim;
    /// <summary>
    /// Starts at 300 and is only lowered, in steps of 5, 10, 20 or 50; Update treats zero or below
    /// as defeat.
    /// </summary>
    private float vida = 300f;
    /// <summary>
    /// Spent in steps of 5, 50 and 150 and refilled in Update. The cost checks use strict
    /// greater-than, so with exactly 50 Roar0 is not chosen, and with exactly 150 Attack2 is not
    /// chosen.
    /// </summary>
    private float poder = 256f;
    public GameObject camara1;
    public GameObject camara2;
    public GameObject camara3;
    public GameObject sespada;
    public GameObject spuño;
    public GameObject spatada;
    public GameObject spoder;
    public GameObject spoder2;
    public GameObject ecubriendo;
    public GameObject scaido;
    public GameObject sla;
    /// <summary>
    /// Each holds the latest instance spawned from the matching public prefab; a new spawn
    /// overwrites the reference, so only the most recent one can be destroyed from here.
    /// </summary>
    private GameObject psespada;
    private GameObject pspuño;
    private GameObject pspatada;
    private GameObject pspoder;
    private GameObject pspoder2;
    private GameObject pcubriendo;
    private GameObject pcaido;
    private GameObject psla;
    public GameObject Sangrepokita;
    public GameObject Sangremucha;
    public GameObject Sangremaso;
    private GameObject pSangrepokita;
    private GameObject pSangreMucha;
    private GameObject psangremaso;
    /// <summary>
    /// golpeado lasts 0.3 seconds and caido lasts 1.9 seconds, each measured by the timer field
    /// that follows it.
    /// </summary>
    private bool golpeado;
    private float tiempogolpeado;
    private float tiempocaido;
    private bool caido;
    /// <summary>
    /// Static copies of the position, refreshed twice in each frame in which the fighter is alive
    /// and controlador4.perdio is not set.
    /// </summary>
    public static float x;
    public static float y;
    public static float z;
    private bool ataque;
    private float accion;
    private bool accionactivada;
    private float tiempoaccion;
    private bool corriendo;
    /// <summary>
    /// One counter shared by the three sound cleanups in Update; with two sounds active it gains
    /// two frame times per frame, and the first cleanup to pass one second resets it.
    /// </summary>
    private float tiemposonidos;
    private bool bsespada;
    private bool bspuño;
    private bool bpspatada;
    /// <summary>
    /// Random roll for each sword hit: above 0.5 the hit lands, otherwise it is blocked if poder is
    /// above 5.
    /// </summary>
    private float escudo;
    private bool parado;
    private float tiempoparado;
    private float tiempoperder;
    private bool slah;
    private float tiempomover;
    /// <summary>
    /// Set by a FireBeamMobile hit; for one second Update pushes the fighter 0.1 toward positive x
    /// each frame while x is below 13.
    /// </summary>
    public static bool bmover;
    private float tiempogolpe;
    private bool izq;
    public static bool perdio;
    private bool energia;
    private float tiempoenergia;
    private float tiempoespb;
    /// <summary>
    /// Set when the Attack2 projectile spawns. Within this class only Start clears it, and while it
    /// stays true Attack2 is not chosen.
    /// </summary>
    public static bool pespecial;
    private bool ganado;
    private bool ataque2;
    private bool ataque3;
    private bool ataque4;
    private float tiempoa2;
    private float tiempoa3;
    private float tiempoa4;
    private bool actip2;
    /// <summary>
    /// True from the choice of Attack2 until ataque4 ends; while set, espada02 and FireBeamMobile
    /// hits are ignored.
    /// </summary>
    public static bool iespecial;
    private float tiempopoder;
    /// <summary>
    /// Raised by a collision with Bip01_R_Toe0Nub and consumed by the next Update, which applies
    /// the damage.
    /// </summary>
    public static bool golpeextra = false;
    // Start is called before the first frame update
    void Start()
    {
        // Camera 2 is the default view; a FireBeamMobile hit switches to camara1 and
        // controlador4.pespecial switches to camara3.
        camara1.SetActive(false);
        camara2.SetActive(true);
        camara3.SetActive(false);
        poder = 256f;
        tiempopoder = 0;
        iespecial = false;
        golpeextra = false;
        actip2 = false;
        ataque2=false;
        ataque3=false;
        ataque4=false;
        tiempoa2=0;
        tiempoa3=0;
        tiempoa4=0;
        ganado=false;
        tiempoespb = 0;
        pespecial=false;
        tiempomover=0;
        bmover=false;
        energia=false;
        tiempoenergia=0;
        slah=false;
        tiempogolpe=0;
        izq=false;
        // vida2 and vida9 start at zero because they accumulate damage taken and poder spent,
        // while vida and vida3 start at the full 300 and 256.
        barravida4.vida9=0;
        barravida4.energiadec = 0;
        barravida4.vida = 300;
        barravida4.vida2 = 0;
        barravida4.vida3 = 256;
        barravida4.vidadec = 0;
        corriendo=false;
        caido=false;
        golpeado=false;
        ataque=false;
        // Cleared here because the lost-round branch in Update writes "YOU LOSE" into it before
        // loading the next scene.
        game4.cadena = string.Empty;
        this.vida=300f;
        tiempoparado=0;
        tiemposonidos=0;
        tiempoaccion=0;
        tiempocaido=0;
        tiempogolpeado=0;
        tiempoperder=0;
        perdio=false;
    }

    // Update is called once per frame
    void Update()
    {
        if(this.vida>0)
        {
            // The opponent has been defeated: play Victory, count the win once, then change scene
            // after two seconds.
            if (controlador4.perdio)
            {
                anim.CrossFade("Victory");
                // ganado keeps palomitaenemy from being increased on every frame of the victory
                // pose.
                if (!ganado)
                {
                    game4.palomitaenemy++;
                    ganado = true;
                }
                // With a count of 1 after this win, the else branch adds a round, sets "YOU LOSE"
                // and loads scene 8; with a count of 2, scene 4 is loaded instead.
                if (game4.palomitaenemy>1)
                {
                    tiempoperder = tiempoperder + Time.deltaTime * 1f;
                    if (tiempoperder > 2)
                    {
                        SceneManager.LoadScene(4);
                        tiempoperder = 0;
                    }
                }
                else
                {
                    tiempoperder = tiempoperder + Time.deltaTime * 1f;
                    if (tiempoperder > 2)
                    {
                        game4.round++;
                        game4.cadena = "YOU LOSE";
                        SceneManager.LoadScene(8);
                        tiempoperder = 0;
                    }
                }
            }
            else
            {
                // game4.xe receives the position before any movement this frame, while x is
                // refreshed again after movement further down.
                x = transform.position.x;
                game4.xe = transform.position.x;
                if (bspuño)
                {
                    tiemposonidos = tiemposonidos + Time.deltaTime * 1f;
                    if (tiemposonidos > 1)
                    {
                        Destroy(pspuño);
                        bspuño = false;
                        tiemposonidos = 0;
                    }
                }
                // Power regenerates 50 points every five seconds while below 256, and stops at
                // 256: a meter at 250 becomes 256.
                tiempopoder = tiempopoder + Time.deltaTime * 1f;
                if (tiempopoder > 5f && poder<256)
                {
                    float recarga = Mathf.Clamp(256f - poder, 0f, 50f);
                    poder = poder + recarga;
                    barravida4.vida9 -= recarga;
                    tiempopoder = 0;
                }
                // Consumed once: takes 50 vida, switches to camara3 and knocks the fighter down
                // for 1.9 seconds; clearing the flag keeps the damage from repeating on later
                // frames.
                if (controlador4.pespecial)
                {
                    camara1.SetActive(false);
                    camara3.SetActive(true);
                    camara2.SetActive(false);
                    this.vida = this.vida - 50;
                    barravida4.vida2 += 50;
                    anim.CrossFade("Recover");
                    caido = true;
                    pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, 11.33f), Sangrepokita.transform.rotation);

                    controlador4.pespecial = false;
                }
                // The push lasts a full second of frame time but stops moving at x 13, so a
                // fighter already past 13 only waits out the timer.
                if(bmover)
                {
                    tiempomover = tiempomover + Time.deltaTime * 1f;
                    if(x < 13)
                    {
                        transform.position = new Vector3(transform.position.x + 0.1f, transform.position.y, transform.position.z);
                    }
                    if(tiempomover > 1)
                    {
                        bmover = false;
                        tiempomover = 0;
                    }
                }
                // A knocked-down fighter ignores the kick, but the flag is still cleared, so a
                // kick landing during caido is lost. A kick that lands clears ataque4, iespecial
                // and every attack timer, so an interrupted Attack2 never spawns its projectile or
                // spends 150 poder.
                if (golpeextra)
                {
                    if (!caido)
                    {
                        ataque = false;
                        ataque2 = false;
                        ataque3 = false;
                        ataque4 = false;
                        iespecial = false; actip2 = false; tiempoaccion = 0; tiempoa2 = 0; tiempoa3 = 0; tiempoa4 = 0;
                        parado = false;
                        corriendo = false;
                        caido = false;

                        anim.CrossFade("Beaten");
                        golpeado = true;
                        this.vida = this.vida - 10f;
                        barravida4.vida2 += 10;
                        pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 2, -10), Sangrepokita.transform.rotation);
                    }
                    golpeextra = false;
                }
                // Sound instances are destroyed one second after they are spawned, using the
                // shared tiemposonidos counter.
                if(bsespada)
                {
                    tiemposonidos = tiemposonidos + Time.deltaTime * 1f;
                    if(tiemposonidos > 1)
                    {
                        Destroy(psespada);
                        bsespada = false;
                        tiemposonidos = 0;
                    }
                }
                if (bpspatada)
                {
                    tiemposonidos = tiemposonidos + Time.deltaTime * 1f;
                    if (tiemposonidos > 1)
                    {
                        Destroy(pspatada);
                        bpspatada = false;
                        tiemposonidos = 0;
                    }
                }
                if(energia)
                {
                    tiempoenergia = tiempoenergia + Time.deltaTime * 1f;
                    if(tiempoenergia>3)
                    {
                        energia = false;
                        tiempoenergia = 0;
                    }
                }
                // slah is set by Attack7; after 1.2 seconds the sla effect spawns, but only if the
                // fighter was not hit or knocked down in the meantime.
                if(slah)
                {
                    tiempogolpe = tiempogolpe + Time.deltaTime * 1f;
                    if(tiempogolpe>1.2f)
                    {
                        if(!caido&&!golpeado)
                        {
                            psla = Instantiate(sla, new Vector3(transform.position.x, transform.position.y + 1f, -10), sla.transform.rotation);
                        }
                        tiempogolpe = 0;
                        slah = false;
                    }
                }
                // While idle and not hit, the fighter stands only inside the open band between
                // game4.xw + 1 and game4.xw + 2, and otherwise runs 0.1 toward negative x per
                // frame. With xw at 5, x 6.5 stands, while x 8 and x 5.5 both run toward negative
                // x.
                if (!ataque2&&!ataque3&&!ataque4&&!ataque&&!golpeado && !caido)
                {
                    if (x < game4.xw + 2 && x > game4.xw + 1)
                    {
                        anim.CrossFade("Standby");
                        corriendo = false;
                        camara1.SetActive(false);
                        camara2.SetActive(true);
                        camara3.SetActive(false);
                        slah = false;
                    }
                    else
                    {
                        anim.CrossFade("Run");
                        transform.position = new Vector3(transform.position.x - 0.1f, transform.position.y, transform.position.z);
                        corriendo = true;
                        slah = false;
                    }
                }
                // An action is only rolled while the fighter is standing in the band, since
                // running sets corriendo. A value of 0.1 or less, or one exactly on a band edge
                // such as 0.3, chooses nothing, and a new roll follows next frame.
                if (!ataque2&&!ataque3&&!ataque4&&!ataque && !parado && !corriendo && !caido && !golpeado)
                {
                    accion = Random.value;
                    // Standby sets parado, which blocks new rolls for half a second.
                    if (accion > 0.7f)
                    {
                        anim.CrossFade("Standby");
                        parado = true;
                    }
                    if (accion > 0.1f && accion < 0.2f)
                    {
                        anim.CrossFade("Attack1");
                        ataque = true;
                        pspatada = Instantiate(spatada, new Vector3(transform.position.x - 2, transform.position.y, -10), sespada.transform.rotation);
                        bpspatada = true;
                        slah = false;
                    }
                    // Roar0 spends its 50 poder at once and lasts 1.3 seconds through ataque2.
                    if (accion > 0.2f && accion < 0.3f)
                    {
                        if(poder>50)
                        {
                            anim.CrossFade("Roar0");
                            pspatada = Instantiate(spatada, new Vector3(transform.position.x-2, transform.position.y, -10), sespada.transform.rotation);
                            pspoder = Instantiate(spoder, new Vector3(transform.position.x - 1, transform.position.y+0.9f, -10), spoder.transform.rotation);
                            ataque2 = true;
                            slah = false;
                            bpspatada = true;
                            poder = poder - 50;
                            barravida4.vida9 += 50;
                        }
                    }
                    // Attack2 checks for more than 150 poder now but spends it only when its
                    // projectile spawns one second later. It is also blocked while
                    // controlador4.iespecial or this class's pespecial is set.
                    if (accion > 0.3f && accion < 0.5f)
                    {
                        if(!caido)
                        {
                            if(!controlador4.iespecial)
                            {
                                if(poder>150)
                                {
                                    if(!pespecial)
                                    {
                                        anim.CrossFade("Attack2");
                                        psespada = Instantiate(sespada, new Vector3(transform.position.x + 2, transform.position.y, -10.33f), sespada.transform.rotation);
                                        bsespada = true;
                                        ataque4 = true;
                                        iespecial=true;
                                        slah = false;
                                    }
                                }
                            }
                        }
                    }
                    // Attack7 lasts 1.2 seconds and also arms the delayed sla effect through slah.
                    if (accion > 0.5f && accion < 0.7f)
                    {
                        if(!ataque3)
                        {
                            anim.CrossFade("Attack7");
                            ataque3 = true;
                            pspatada = Instantiate(spatada, new Vector3(transform.position.x - 2, transform.position.y, -10), sespada.transform.rotation);
                            bpspatada = true;
                            if(!slah)
                            {
                                slah = true;
                            }
                        }
                    }
                }
                // Attack lengths: ataque 1.1 seconds, ataque2 1.3, ataque3 1.2 and ataque4 1.3;
                // each timer resets to zero when its flag clears.
                if (ataque )
                {
                    tiempoaccion = tiempoaccion + Time.deltaTime * 1f;
                    if (tiempoaccion > 1.1f)
                    {
                        ataque = false;
                        tiempoaccion = 0;
                    }
                }
                if (ataque2)
                {
                    tiempoa2 = tiempoa2 + Time.deltaTime * 1f;
                    if (tiempoa2 > 1.3f)
                    {
                        ataque2 = false;
                        tiempoa2 = 0;
                    }
                }
                if (ataque3)
                {
                    tiempoa3 = tiempoa3 + Time.deltaTime * 1f;
                    if (tiempoa3 > 1.2f)
                    {
                        ataque3 = false;
                        tiempoa3 = 0;
                    }
                }
                // After one second the projectile spawns once, as actip2 prevents repeats, unless
                // the fighter is hit or down at that moment. An espada01 hit does not clear
                // ataque4, so a hit at 0.9 seconds leaves golpeado set until about 1.2 seconds,
                // and the projectile then spawns before the 1.3-second end.
                if (ataque4)
                {
                    tiempoa4 = tiempoa4 + Time.deltaTime * 1f;
                    if (tiempoa4 > 1f && !actip2 && !golpeado && !caido)
                    {
                        pspoder2 = Instantiate(spoder2, new Vector3(transform.position.x-1.8f, transform.position.y, -10), spoder.transform.rotation);
                        pespecial=true;
                        actip2 = true;
                        poder = poder - 150;
                        barravida4.vida9 += 150;
                    }
                    if (tiempoa4 > 1.3f)
                    {
                        ataque4 = false;
                        actip2=false;
                        tiempoa4 = 0;
                        iespecial=false;
                    }
                }
                // Refreshed after this frame's movement, so the static copies hold the position at
                // the end of the frame.
                x = transform.position.x;
                y = transform.position.y;
                z = transform.position.z;
                // parado ends after 0.5 seconds, which lets the next action roll happen.
                if (parado)
                {
                    tiempoparado = tiempoparado + Time.deltaTime * 1f;
                    if (tiempoparado > 0.5f)
                    {
                        parado = false;
                        tiempoparado = 0;
                    }
                }
                // The knockdown ends after 1.9 seconds, and only then do hits that check caido
                // apply again.
                if (caido)
                {
                    tiempocaido = tiempocaido + Time.deltaTime * 1f;
                    if (tiempocaido > 1.9f)
                    {
                        Destroy(pcaido);
                        caido = false;
                        tiempocaido = 0;
                    }
                }
                // golpeado ends after 0.3 seconds; while it is set, movement and new rolls are
                // skipped.
                if (golpeado)
                {
                    tiempogolpeado = tiempogolpeado + Time.deltaTime * 1f;
                    if (tiempogolpeado > 0.3f)
                    {
                        golpeado = false;
                        tiempogolpeado = 0;
                    }
                }
            }
        }
        else
        {
            // Once vida is zero or below, every frame only plays Death1 and keeps perdio raised;
            // timers and collisions no longer drive any behaviour except vida changes.
            anim.CrossFade("Death1");
            perdio = true;
        }
    }
    void OnCollisionEnter(Collision collision)
    {
        // espada01 is ignored only during a knockdown, not while golpeado, so repeated hits while
        // staggered each count. If a roll fails to land the hit, the block costs 5 poder; with
        // poder at exactly 5, the hit lands and takes 5 vida.
        if (collision.gameObject.name == "espada01")
        {
            if(!caido)
            {
                escudo = Random.value;
                if (escudo > 0.5f)
                {
                    ataque = false;
                    ataque2 = false;
                    ataque3 = false;
                    parado = false;
                    corriendo = false;
                    caido = false;

                    anim.CrossFade("Beaten");
                    golpeado = true;
                    pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, -10), Sangrepokita.transform.rotation);
                    this.vida = this.vida - 5;
                    barravida4.vida2 += 5;
                }
                else
                {
                    if (poder > 5)
                    {
                        pcubriendo = Instantiate(ecubriendo, new Vector3(transform.position.x, transform.position.y, -10), transform.rotation);
                        poder = poder - 5;
                        barravida4.vida9 += 5;
                    }
                    else
                    {
                        ataque = false;
                        ataque2 = false;
                        ataque3 = false;
                        parado = false;
                        corriendo = false;
                        caido = false;

                        anim.CrossFade("Beaten");
                        golpeado = true;
                        pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, -10), Sangrepokita.transform.rotation);
                        this.vida = this.vida - 5;
                        barravida4.vida2 += 5;
                    }
                }
            }
        }
        // espada02 follows the same roll and block rules, but is also ignored while golpeado or
        // during Attack2.
        if (collision.gameObject.name == "espada02")
        {
            if (!golpeado && !caido && !iespecial)
            {
                escudo = Random.value;
                if (escudo > 0.5f)
                {
                    ataque = false;
                    ataque2 = false;
                    ataque3 = false;
                    parado = false;
                    corriendo = false;
                    golpeado = false;

                    anim.CrossFade("Beaten");
                    golpeado = true;
                    pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, -10), Sangrepokita.transform.rotation);
                    this.vida = this.vida - 5;
                    barravida4.vida2 += 5;
                }
                else
                {
                    if (poder > 5)
                    {
                        pcubriendo = Instantiate(ecubriendo, new Vector3(transform.position.x, transform.position.y, -10), transform.rotation);
                        poder = poder - 5;
                        barravida4.vida9 += 5;
                    }
                    else
                    {
                        ataque = false;
                        ataque2 = false;
                        ataque3 = false;
                        parado = false;
                        corriendo = false;
                        caido = false;

                        anim.CrossFade("Beaten");
                        golpeado = true;
                        pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, -10), Sangrepokita.transform.rotation);
                        this.vida = this.vida - 5;
                        barravida4.vida2 += 5;
                    }
                }
            }
        }
        // Only raises the flag; the damage, animation and cancelling of attacks happen in the next
        // Update.
        if (collision.gameObject.name == "Bip01_R_Toe0Nub")
        {
            if(!golpeextra)
            {
                golpeextra = true;
            }
        }
        // Unity names spawned copies with a "(Clone)" suffix, which this comparison matches. A hit
        // is skipped while caido or iespecial is set. Otherwise it takes 20 vida, knocks the
        // fighter down for 1.9 seconds, switches to camara1 and starts the one-second push through
        // bmover.
        if (collision.gameObject.name == "FireBeamMobile(Clone)")
        {
            if(!caido)
            {
                if (!iespecial)
                {
                    camara1.SetActive(true);
                    camara2.SetActive(false);
                    camara3.SetActive(false);
                    ataque = false;
                    ataque2 = false;
                    ataque3 = false;
                    parado = false;
                    corriendo = false;
                    golpeado = false;
                    if (!bmover)
                    {
                        bmover = true;
                    }
                    anim.CrossFade("Recover");
                    caido = true;
                    this.vida = this.vida - 20;
                    barravida4.vida2 += 20;
                }
            }
        }
    }
}
