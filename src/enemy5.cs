/*
 * Runs a computer-controlled fighter for one round. Each frame, Update checks for the round's end,
 * regenerates power and applies hits that other code flags. It then walks toward the player, picks
 * a random move, and runs the timers that end each state. Most states are bool flags paired with
 * float timers that add Time.deltaTime and clear the flag after a fixed span. A new move can be
 * picked only when all attack, pause, hit and down flags are clear. Hits arrive through
 * OnCollisionEnter or through static flags that Update reads and clears, while health, power and
 * position are mirrored into barravida5, x, y, z and game5.xe.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class enemy5 : MonoBehaviour
{
    public Animation anim;

    /// <summary>
    /// Only one camera is active at a time: camara2 is the default view, camara3 is switched on by
    /// an incoming special and camara1 by a FireBeam hit.
    /// </summary>
    public GameObject camara1, camara2, camara3;


    //sonidos
    public GameObject sespada, spuño, spatada, spoder, spoder2, ecubriendo, scaido, sla;
    /// <summary>
    /// Hold the spawned copies of the prefabs above; psespada, pspuño and pspatada are destroyed
    /// one second after spawning, driven by the b* flags and tiemposonidos.
    /// </summary>
    private GameObject psespada, pspuño, pspatada, pspoder, pspoder2, pcubriendo, pcaido, psla;
    //sangre
    public GameObject Sangrepokita, Sangremucha, Sangremaso;
    private GameObject pSangrepokita, pSangreMucha, psangremaso;

    /// <summary>
    /// Hit stun: set on each hit and cleared by Update after 0.3 s; while set, the fighter neither
    /// walks nor picks a move.
    /// </summary>
    private bool golpeado;
    private float tiempogolpeado;

    private float tiempocaido;
    /// <summary>
    /// Knock-down lasting 1.9 s; while set, golpeextra and all sword and FireBeam collisions are
    /// ignored, but an incoming special still applies.
    /// </summary>
    private bool caido;

    /// <summary>
    /// Refreshed every frame while the round runs; game5.Update copies x into game5.xe.
    /// </summary>
    public static float x, y, z;

    /// <summary>
    /// Set by a toe collision and consumed by the next Update; being static, every enemy5 shares
    /// this one flag.
    /// </summary>
    static public bool golpeextra = false;
    /// <summary>
    /// Resets every flag, timer and barravida5 value so a reloaded scene starts at 300 health and
    /// 256 power with camara2 active. poder + barravida5.vida9 starts at 256 and vida +
    /// barravida5.vida2 at 300, and every change in this class moves both halves by the same
    /// amount, so the sums hold.
    /// </summary>
    void Start()
    {
        camara1.SetActive(false);
        camara2.SetActive(true);
        camara3.SetActive(false);

        //Nuevos Variables
        poder = 256;
        tiempopoder = 0;
        iespecial = false;
        golpeextra = false;



        actip2 = false;
        ataque2 = false;
        ataque3 = false;
        ataque4 = false;
        tiempoa2 = 0;
        tiempoa3 = 0;
        tiempoa4 = 0;

        ganado = false;
        tiempoespb = 0;
        pespecial = false;

        tiempomover = 0;
        bmover = false;

        energia = false;
        tiempoenergia = 0;

        slah = false;
        tiempogolpe = 0;



        izq = false;



        //Valores de Barra de Vida
        barravida5.vida9 = 0;
        barravida5.energiadec = 0;
        barravida5.vida = 300;
        barravida5.vida2 = 0;
        barravida5.vida3 = 256;
        barravida5.vidadec = 0;

        corriendo = false;
        caido = false;

        golpeado = false;

        ataque = false;

        // Update sets this to "YOU LOSE" before loading the result scene.
        game5.cadena = string.Empty;




        this.vida = 300;

        tiempoparado = 0;
        tiemposonidos = 0;
        tiempoaccion = 0;
        tiempocaido = 0;
        tiempogolpeado = 0;
        tiempoperder = 0;
        perdio = false;
    }
    /// <summary>
    /// Update treats 0 or below as dead, and damage is not clamped, so health can go under zero: 3
    /// less a 5-point sword hit gives -2.
    /// </summary>
    float vida = 300;
    /// <summary>
    /// Spent on attack3 (50), the special (150) and blocks (5), and refilled by the regeneration
    /// step in Update.
    /// </summary>
    float poder = 256;
    private bool ataque;
    float accion;
    bool accionactivada;
    float tiempoaccion;
    bool corriendo;
    /// <summary>
    /// One timer shared by the three sound flags; if two are set at once, it grows by twice
    /// deltaTime per frame, and the first reset to 0 restarts the other's count.
    /// </summary>
    float tiemposonidos;
    bool bsespada, bspuño, bpspatada;
    float escudo;
    /// <summary>
    /// Set by an idle roll and cleared after 0.5 s; it blocks the next roll so a new move is not
    /// picked on every frame.
    /// </summary>
    bool parado;
    float tiempoparado;
    float tiempoperder;
    /// <summary>
    /// Pending slash effect: set together with ataque3 and spawned 1.2 s later.
    /// </summary>
    bool slah;
    float tiempomover;
    /// <summary>
    /// Knockback after a FireBeam hit: for 1 s, Update moves the fighter +0.1 in x per frame,
    /// stopping once x reaches 13.
    /// </summary>
    public static bool bmover;

    float tiempogolpe;

    bool izq;
    /// <summary>
    /// Set to true on every frame once health is 0 or lower.
    /// </summary>
    public static bool perdio;
    bool energia;
    float tiempoenergia;
    float tiempoespb;
    /// <summary>
    /// Raised when the special projectile is launched; within this class only Start clears it, and
    /// while it is true no new special can be picked.
    /// </summary>
    public static bool pespecial;
    /// <summary>
    /// The win branch runs every frame, so this makes game5.palomitaenemy count only once.
    /// </summary>
    bool ganado;
    /// <summary>
    /// ataque plays attack1, ataque2 plays attack3 and costs 50, ataque3 plays attack2 with the
    /// delayed slash, and ataque4 is the special; each has its own timer.
    /// </summary>
    bool ataque2, ataque3, ataque4;

    float tiempoa2, tiempoa3, tiempoa4;
    /// <summary>
    /// The ataque4 timer is past 1 s on many frames, so this makes the special fire and take its
    /// 150 power only once per use.
    /// </summary>
    bool actip2;
    /// <summary>
    /// True while the special charges; it shields the fighter from espada02 and FireBeam
    /// collisions.
    /// </summary>
    public static bool iespecial;

    /// <summary>
    /// Keeps counting even at full power, so the first refill after power is spent can come at
    /// once.
    /// </summary>
    float tiempopoder;

    void Update()
    {
        // At 0 health or below, none of the round logic runs; only the dead branch at the end
        // does.
        if (vida> 0)
        {

            if (controlador5.perdio)
            {
                anim.CrossFade("standign");
                if (!ganado) { game5.palomitaenemy++; ganado = true; }
                // With palomitaenemy above 1, scene 4 loads after 2 s. With 1, round goes up,
                // cadena becomes "YOU LOSE" and scene 10 loads after 2 s.
                if (game5.palomitaenemy > 1)
                {

                    tiempoperder += 1 * Time.deltaTime;
                    if (tiempoperder > 2)
                    {
                        SceneManager.LoadScene(4);
                        tiempoperder = 0;
                    }
                }
                else //round salida
                {
                    tiempoperder += 1 * Time.deltaTime;
                    if (tiempoperder > 2)
                    {
                        game5.round++;
                        game5.cadena = "YOU LOSE";
                        SceneManager.LoadScene(10);
                        tiempoperder = 0;
                    }
                }
            }
            else
            {
                x = transform.position.x;
                // Writes game5.xe directly as well, so the value is current within this frame
                // rather than after game5.Update runs.
                game5.xe = transform.position.x;


                if (bspuño)
                {
                    tiemposonidos += 1 * Time.deltaTime;
                    if (tiemposonidos > 1)
                    {
                        Destroy(pspuño);

                        bspuño = false;
                        tiemposonidos = 0;
                    }

                }
                //Tiempo para aumentar el poder
                tiempopoder += 1 * Time.deltaTime;
                // Regenerates 50 power every 5 seconds below 256, never past 256 (255 becomes
                // 256); vida9 is kept in step.
                if (tiempopoder > 5 && poder < 256)
                {
                    // Clamp caps each step at the missing amount: poder 230 gains 26, while poder
                    // 100 gains 50.
                    float recarga = Mathf.Clamp(256f - poder, 0f, 50f);
                    poder += recarga;
                    barravida5.vida9 -= recarga;
                    tiempopoder = 0;
                }

                //ataque especial
                if (controlador5.pespecial)
                {
                    // Applies controlador5.pespecial once and clears it. It is not guarded by
                    // caido, so it lands even when the fighter is already down, and it does not
                    // restart the 1.9 s down timer.
                    camara1.SetActive(false);
                    camara3.SetActive(true);
                    camara2.SetActive(false);

                    vida = vida - 50;
                    barravida5.vida2 += 50;
                    anim.CrossFade("recover");
                    caido = true;
                    pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, 11.33f), Sangrepokita.transform.rotation);

                    controlador5.pespecial = false;
                }//fin ataque especial

                // The step is 0.1 per frame rather than per second, so the distance covered in the
                // second depends on frame rate; x holds the position from the start of this frame.
                if (bmover)
                {
                    tiempomover += 1 * Time.deltaTime;
                    if (x < 13)
                    {
                        transform.position = new Vector3(transform.position.x + 0.1f, transform.position.y, transform.position.z);
                    }
                    if (tiempomover > 1)
                    {

                        bmover = false;
                        tiempomover = 0;
                    }
                }





                // A pending kick lands only when the fighter is not down, and the flag is cleared
                // either way, so a kick taken while down is dropped. Unlike a sword hit, it also
                // cancels ataque4 and its charge state, but not pespecial.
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

                        anim.CrossFade("hit");
                        golpeado = true;
                        vida = vida - 10;
                        barravida5.vida2 += 10;
                        pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 2, -10), Sangrepokita.transform.rotation);
                    }
                    golpeextra = false;

                }
                if (bsespada)
                {
                    tiemposonidos += 1 * Time.deltaTime;
                    if (tiemposonidos > 1)
                    {
                        Destroy(psespada);

                        bsespada = false;
                        tiemposonidos = 0;
                    }

                }
                if (bpspatada)
                {
                    tiemposonidos += 1 * Time.deltaTime;
                    if (tiemposonidos > 1)
                    {
                        Destroy(pspatada);

                        bpspatada = false;
                        tiemposonidos = 0;
                    }

                }




                // Clears energia after 3 s.
                if (energia)
                {
                    tiempoenergia += 1 * Time.deltaTime;
                    if (tiempoenergia > 3)
                    {

                        energia = false;
                        tiempoenergia = 0;
                    }

                }



                // tiempogolpe starts one frame after tiempoa3. Once ataque3 ends, the walking
                // block below clears slah, so the effect needs 1.2 s to be reached in the frame
                // after the attack ends; a steady frame rate gives that.
                if (slah)
                {
                    tiempogolpe += 1 * Time.deltaTime;
                    if (tiempogolpe > 1.2)
                    {

                        if (!caido && !golpeado) { psla = Instantiate(sla, new Vector3(transform.position.x, transform.position.y + 1, -10), sla.transform.rotation); }//sonido del poder

                        tiempogolpe = 0;
                        slah = false;
                    }
                }//fin del if slah

                //estoy caminando



                if (!ataque2 && !ataque3 && !ataque4 && !ataque && !golpeado && !caido)
                {
                    // The stop band lies 1 to 2 units right of game5.xw; with xw 5 it runs from 6
                    // to 7. Outside it, the fighter steps 0.1 to the left each frame; inside it,
                    // it idles, clears corriendo and restores camara2.
                    if (x < game5.xw + 2 && x > game5.xw + 1)
                    {
                        anim.CrossFade("idle");
                        corriendo = false;
                        camara1.SetActive(false);
                        camara2.SetActive(true);
                        camara3.SetActive(false);
                        slah = false;
                    }
                    else
                    {
                        anim.CrossFade("run");
                        transform.position = new Vector3(transform.position.x - 0.1f, transform.position.y, transform.position.z);
                        corriendo = true;
                        slah = false;
                    }


                }
                //selego aleatorio de ataque o parar
                if (!ataque2 && !ataque3 && !ataque4 && !ataque && !parado && !corriendo && !caido && !golpeado)
                {

                    // Reached only inside the stop band, since corriendo is cleared only there,
                    // and only when nothing else is active. The ranges are open, so a roll of 0.1
                    // or less, a roll on a boundary, or a branch whose power check fails picks
                    // nothing, and the roll repeats next frame. For example, 0.25 with poder 40
                    // fails the check for more than 50.
                    accion = UnityEngine.Random.value;
                    if (accion > 0.7)
                    {
                        anim.CrossFade("idle");
                        parado = true;
                    }
                    if (accion > 0.1 && accion < 0.2)
                    {
                        anim.CrossFade("attack1");
                        ataque = true;
                        pspatada = Instantiate(spatada, new Vector3(transform.position.x - 2, transform.position.y, -10), sespada.transform.rotation);//sonido del poder
                        bpspatada = true;
                        slah = false;
                    }




                    // Needs strictly more than 50, so poder 50 cannot pay; the cost is taken at
                    // once and added to barravida5.vida9.
                    if (accion > 0.2 && accion < 0.3 && poder > 50)
                    {

                        anim.CrossFade("attack3");
                        pspatada = Instantiate(spatada, new Vector3(transform.position.x - 2, transform.position.y, -10), sespada.transform.rotation);//sonido del poder
                        pspoder = Instantiate(spoder, new Vector3(transform.position.x - 1, transform.position.y + 1.5f, -10), spoder.transform.rotation);

                        ataque2 = true;
                        slah = false;
                        bpspatada = true;
                        poder -= 50;
                        barravida5.vida9 += 50;
                    }
                    // Power above 150 is only checked here; the 150 itself is taken when ataque4
                    // fires at 1 s.
                    if (accion > 0.3 && accion < 0.5 && !caido && !controlador5.iespecial && poder > 150 && !pespecial)
                    {
                        anim.CrossFade("attack3");
                        psespada = Instantiate(sespada, new Vector3(transform.position.x + 2, transform.position.y, -10.33f), sespada.transform.rotation);//sonido del poder
                        bsespada = true;
                        ataque4 = true;
                        iespecial = true;

                        slah = false;
                    }

                    if (accion > 0.5 && accion < 0.7 && !ataque3)
                    {
                        anim.CrossFade("attack2");
                        ataque3 = true;
                        pspatada = Instantiate(spatada, new Vector3(transform.position.x - 2, transform.position.y, -10), sespada.transform.rotation);
                        bpspatada = true;
                        if (!slah)
                        {
                            slah = true;
                        }
                    }

                }
                
                // Each attack ends after its own span (ataque 1.1 s, ataque2 1.3 s, ataque3 1.2
                // s), which reopens the walk and selection blocks on the next frame.
                if (ataque)
                {
                    tiempoaccion += 1 * Time.deltaTime;
                    if (tiempoaccion > 1.1)
                    {

                        ataque = false;
                        tiempoaccion = 0;
                    }
                }
                if (ataque2)
                {
                    tiempoa2 += 1 * Time.deltaTime;
                    if (tiempoa2 > 1.3)
                    {

                        ataque2 = false;
                        tiempoa2 = 0;
                    }
                }
                if (ataque3)
                {
                    tiempoa3 += 1 * Time.deltaTime;
                    if (tiempoa3 > 1.2)
                    {

                        ataque3 = false;
                        tiempoa3 = 0;
                    }
                }
                if (ataque4)
                {
                    tiempoa4 += 1 * Time.deltaTime;
                    // Sword hits do not clear ataque4. A hit at 0.9 s keeps golpeado until 1.2 s,
                    // so the shot then fires between 1.2 and 1.3 s instead of at 1 s.
                    if (tiempoa4 > 1 && !actip2 && !golpeado && !caido)
                    {
                        pspoder2 = Instantiate(spoder2, new Vector3(transform.position.x - 1.8f, transform.position.y, -10), spoder.transform.rotation);

                        pespecial = true;
                        actip2 = true;
                        poder -= 150;
                        barravida5.vida9 += 150;

                    }
                    // Clears iespecial and actip2 so the next special can charge and fire again.
                    if (tiempoa4 > 1.3)
                    {

                        ataque4 = false;
                        actip2 = false;
                        tiempoa4 = 0;
                        iespecial = false;


                    }
                }

                x = transform.position.x;
                y = transform.position.y;
                z = transform.position.z;


                // Ends the 0.5 s idle pause so the next roll can happen.
                if (parado)
                {
                    tiempoparado += 1 * Time.deltaTime;
                    if (tiempoparado > 0.5)
                    {

                        parado = false;
                        tiempoparado = 0;
                    }
                }


                // After 1.9 s, the fighter can be hit, walk and pick moves again.
                if (caido)
                {
                    tiempocaido += 1 * Time.deltaTime;
                    if (tiempocaido > 1.9)
                    {
                        Destroy(pcaido);
                        caido = false;
                        tiempocaido = 0;
                    }

                }

                // Hit stun ends after 0.3 s.
                if (golpeado)
                {
                    tiempogolpeado += 1 * Time.deltaTime;
                    if (tiempogolpeado > 0.3)
                    {
                        golpeado = false;
                        tiempogolpeado = 0;
                    }

                }
            }

        }
        else
        {
            // Runs on every frame from here on; nothing in this class raises vida, so the alive
            // branch does not return.
            anim.CrossFade("dead");
            perdio = true;
        }
    }
    void OnCollisionEnter(Collision collision)
    {


        // A roll above 0.5 is a hit for 5. Otherwise the fighter blocks for 5 power if it has more
        // than 5; at 5 or less the block fails and the hit lands. This branch does not check
        // golpeado, so each contact during hit stun costs 5 more, and ataque4 keeps running.
        if (collision.gameObject.name == "espada01" && !caido)
        {

            escudo = UnityEngine.Random.value;
            if (escudo > 0.5)
            {
                ataque = false;
                ataque2 = false;
                ataque3 = false;
                parado = false;
                corriendo = false;
                caido = false;
                anim.CrossFade("hit");
                golpeado = true;
                pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, -10), Sangrepokita.transform.rotation);
                vida = vida - 5; barravida5.vida2 += 5;
            }
            else
            {
                if (poder > 5)
                {
                    pcubriendo  = Instantiate(ecubriendo, new Vector3(transform.position.x, transform.position.y, -10), transform.rotation);
                    poder -= 5; barravida5.vida9 += 5;
                }
                else
                {
                    ataque = false;
                    ataque2 = false;
                    ataque3 = false;
                    parado = false;
                    corriendo = false;
                    caido = false;
                    anim.CrossFade("hit");
                    golpeado = true;
                    pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, -10), Sangrepokita.transform.rotation);
                    vida = vida - 5; barravida5.vida2 += 5;
                }
            }




        }
        // Uses the same roll and costs as espada01, but is ignored during hit stun and while the
        // special charges.
        if (collision.gameObject.name == "espada02" && !golpeado && !caido && !iespecial)
        {
            escudo = UnityEngine.Random.value;
            if (escudo > 0.5)
            {
                ataque = false;
                ataque2 = false;
                ataque3 = false;
                parado = false;
                corriendo = false;
                golpeado = false;
                anim.CrossFade("hit");
                golpeado = true;
                pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, -10), Sangrepokita.transform.rotation);
                vida = vida - 5; barravida5.vida2 += 5;
            }
            else
            {
                if (poder > 5)
                {
                    pcubriendo  = Instantiate(ecubriendo, new Vector3(transform.position.x, transform.position.y, -10), transform.rotation);
                    poder -= 5; barravida5.vida9 += 5;
                }
                else
                {
                    ataque = false;
                    ataque2 = false;
                    ataque3 = false;
                    parado = false;
                    corriendo = false;
                    caido = false;
                    anim.CrossFade("hit");
                    golpeado = true;
                    pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, -10), Sangrepokita.transform.rotation);
                    vida = vida - 5; barravida5.vida2 += 5;
                }
            }

        }
        // Only flags the kick; Update applies its 10 damage on the next frame, and the guard keeps
        // several contacts before then from stacking.
        if (collision.gameObject.name == "Bip01_R_Toe0Nub" && !golpeextra)
        {
            golpeextra = true;


        }

        // Ignored while down or while the special charges. Costs 20 health, knocks the fighter
        // down for 1.9 s, starts the bmover knockback and switches to camara1.
        if (collision.gameObject.name == "FireBeamMobile(Clone)" && !caido && !iespecial)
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
            anim.CrossFade("recover");
            caido = true;
            vida = vida - 20;
            barravida5.vida2 += 20;
        }
    }//fin de colisiones
}
