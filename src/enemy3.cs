/*
 * Runs one computer-controlled fighter frame by frame. Each Update first checks whether the
 * opponent has lost (controlador3.perdio) and plays out the end of the round. Otherwise it ticks a
 * set of flags and timers, walks toward the opponent, and rolls a random attack once in range.
 * Collisions with named objects change vida and poder and raise flags such as caido, golpeado and
 * golpeextra, which Update then times out. Health and energy changes are mirrored into barravida3
 * counters, and the position is published through the static x, y, z and game3.xe; Start resets
 * all of this shared state for a new round.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class enemy3 : MonoBehaviour
{
    /// <summary>
    /// Legacy Animation component: each state change is a CrossFade call with a clip name.
    /// </summary>
    public Animation anim;
    /// <summary>
    /// Pending kick hit, raised by the toe collision and consumed and cleared on the next Update,
    /// where it costs 10 health unless the fighter is down.
    /// </summary>
    public static bool golpeextra = false;
    public GameObject camara1;
    public GameObject camara2;
    public GameObject camara3;
    /// <summary>
    /// Prefabs spawned as sound or effect objects; the p-prefixed fields below hold the last
    /// instance spawned from each, and some are destroyed by the sound timers.
    /// </summary>
    public GameObject sespada;
    public GameObject spuño;
    public GameObject spatada;
    public GameObject spoder;
    public GameObject spoder2;
    public GameObject ecubriendo;
    public GameObject scaido;
    public GameObject sla;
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
    private bool golpeado = false;
    private float tiempogolpeado = 0;
    private float tiempocaido = 0;
    private bool caido = false;
    /// <summary>
    /// Static copy of the position, written while the fight runs; x is refreshed twice per frame
    /// and read in Update for the range check and the push-back limit.
    /// </summary>
    public static float x;
    public static float y;
    public static float z;
    /// <summary>
    /// Health, starting at 300; once it reaches 0 or below, Update only plays the death animation.
    /// </summary>
    private float vida = 300;
    private bool ataque = false;
    /// <summary>
    /// Random roll in [0,1] that picks the next action; see the band checks in Update.
    /// </summary>
    private float accion;
    private bool accionactivada = false;
    private float tiempoaccion = 0;
    private bool corriendo = false;
    private float tiemposonidos = 0;
    private bool bsespada = false;
    private bool bspuño = false;
    private bool bpspatada = false;
    /// <summary>
    /// Random roll for each sword hit: above 0.5 the hit lands, otherwise the fighter tries to
    /// block.
    /// </summary>
    private float escudo;
    private bool parado = false;
    private float tiempoparado = 0;
    private float tiempoperder = 0;
    /// <summary>
    /// Energy, 0 to 256: it pays for Roar (50), the Attack2 projectile (150) and each block (5),
    /// and is refilled in Update.
    /// </summary>
    private float poder = 256;
    private bool slah = false;
    private float tiempomover=0;
    /// <summary>
    /// Knock-back flag, set by the beam hit; while it is true, Update pushes the fighter toward
    /// higher x for about one second.
    /// </summary>
    public static bool bmover = false;
    private float tiempogolpe = 0;
    private bool izq = false;
    /// <summary>
    /// Raised every frame once health is gone; Start clears it.
    /// </summary>
    public static bool perdio=false;
    private bool energia = false;
    private float tiempoenergia= 0;
    private float tiempoespb = 0;
    /// <summary>
    /// Set when the Attack2 projectile spawns; within this class only Start clears it, and while it
    /// is true Attack2 is never picked.
    /// </summary>
    public static bool pespecial = false;
    private bool ganado = false;
    private bool ataque2 = false;
    private bool ataque3 = false;
    private bool ataque4 = false;
    private float tiempoa2 = 0;
    private float tiempoa3 = 0;
    private float tiempoa4 = 0;
    private bool actip2 = false;
    /// <summary>
    /// True for the whole Attack2 move; while it is set, espada02 and beam hits are ignored.
    /// </summary>
    public static bool iespecial = false;
    /// <summary>
    /// Seconds since the last energy refill step.
    /// </summary>
    private float tiempopoder;

    /// <summary>
    /// Resets every flag, timer and shared counter for a new round. Static fields such as
    /// golpeextra, bmover, pespecial, iespecial and perdio keep their values across scene loads, so
    /// without these lines a flag left over from the last round would act at once.
    /// </summary>
    void Start()
    {
        camara1.SetActive(false);
        camara2.SetActive(true);
        camara3.SetActive(false);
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
        // barravida3 holds the display counters: vida9 tracks energy spent, vida2 tracks damage
        // taken, and vida and vida3 hold the starting health and energy.
        barravida3.vida9 = 0;
        barravida3.energiadec = 0;
        barravida3.vida = 300;
        barravida3.vida2 = 0;
        barravida3.vida3 =256;
        barravida3.vidadec=0;
        corriendo = false;
        caido = false;
        golpeado = false;
        ataque = false;
        game3.cadena = String.Empty;
        vida = 300;
        tiempoparado = 0;
        tiemposonidos = 0;
        tiempoaccion = 0;
        tiempocaido = 0;
        tiempogolpeado = 0;
        tiempoperder = 0;
        perdio=false;
    }

    // Update is called once per frame
    void Update()
    {
       
        // Alive branch; once vida is 0 or below, only the else branch runs, on every frame.
        if (vida > 0)
        {
            // The opponent has lost, so all fight logic is skipped and only the win sequence runs.
            if (controlador3.perdio == true)
            {
                anim.CrossFade("Victory");
                // ganado makes the win count go up once per round instead of once per frame.
                if (ganado == false) { game3.palomitaenemy++; ganado = true; }

                // Example: with palomitaenemy at 2 after this win, scene 4 loads after just over 2
                // seconds; at 1, the round counter advances, the result text is set and scene 7
                // loads.
                if (game3.palomitaenemy>1)
                {
                    tiempoperder = tiempoperder + 1 * Time.deltaTime;
                    if (tiempoperder > 2) { SceneManager.LoadScene(4); tiempoperder = 0; }
                }
                else
                {
                    tiempoperder = tiempoperder + 1 * Time.deltaTime;
                    if (tiempoperder > 2) {game3.round++; game3.cadena = "YOU LOSE"; SceneManager.LoadScene(7); tiempoperder = 0; }
                }


            }
            else
            {
                // Refreshed before the push-back and range checks below, both of which read x.
                x = this.transform.position.x;
                game3.xe = this.transform.position.x;
                // The punch, sword and kick sound timers all add to tiemposonidos and zero it when
                // they fire, destroying their object after about one second.
                if (bspuño == true)
                {
                    tiemposonidos = tiemposonidos + 1 * Time.deltaTime;
                    if (tiemposonidos > 1)
                    {
                        Destroy(pspuño);
                        bspuño = false;
                        tiemposonidos = 0;
                    }
                }
                // Refill: 5 seconds at poder 200 gives 250, and another 5 gives 256, the most it
                // holds.
                tiempopoder = tiempopoder + 1 * Time.deltaTime;
                // barravida3.vida9 is lowered by the same amount added to poder, so the energy
                // counter follows the refill.
                if (tiempopoder > 5 && poder < 256) { float recarga = Mathf.Clamp(256f - poder, 0f, 50f); poder = poder + recarga; barravida3.vida9 -= recarga; tiempopoder = 0; }
                // Special hit flagged by controlador3: it switches to camera3, takes 50 health and
                // puts the fighter down for the 1.9 s caido timer; the flag is cleared here so the
                // hit applies once.
                if (controlador3.pespecial == true)
                {
                    camara1.SetActive(false);
                    camara3.SetActive(true);
                    camara2.SetActive(false);
                    vida = vida - 50;
                    barravida3.vida2 += 50;
                    anim.CrossFade("recover");
                    caido = true;
                    pSangrepokita =  Instantiate(Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y + 1.0f, 11.33f), Sangrepokita.transform.rotation);
                    controlador3.pespecial = false;
                }



                // Push-back moves 0.1 units per frame for about one second and stops adding once x
                // reaches 13; the step does not use Time.deltaTime, so at 60 frames per second it
                // covers up to about 6 units.
                if (bmover == true)
                {
                    tiempomover = tiempomover + 1 * Time.deltaTime;
                    if (x < 13) { this.transform.position = new Vector3(this.transform.position.x + 0.1f, this.transform.position.y, this.transform.position.z); }
                    if (tiempomover > 1) { bmover = false; tiempomover = 0; }
                }


                // Kick hit: a standing fighter cancels every attack and its timers, staggers for
                // 0.3 s and loses 10 health; when the fighter is down the hit is dropped, because
                // the flag is cleared either way.
                if (golpeextra == true)
                {
                    if (caido==false) { 
                    ataque = false; ataque2 = false; ataque3 = false; ataque4 = false; parado = false; corriendo = false; caido = false;
                    iespecial = false; actip2 = false; tiempoaccion = 0; tiempoa2 = 0; tiempoa3 = 0; tiempoa4 = 0;
                    anim.CrossFade("Beaten");
                    golpeado = true; vida = vida - 10; barravida3.vida2 += 10;
                        pSangrepokita = Instantiate(Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y + 2.0f, -10), Sangrepokita.transform.rotation);
                    }
                    golpeextra = false;
                }
                if (bsespada == true)
                {
                    tiemposonidos = tiemposonidos + 1 * Time.deltaTime;
                    if (tiemposonidos > 1)
                    {
                        Destroy(psespada);
                        bsespada = false;
                        tiemposonidos = 0;
                    }
                }

                if (bpspatada == true)
                {
                    tiemposonidos = tiemposonidos + 1 * Time.deltaTime;
                    if (tiemposonidos > 1)
                    {
                        Destroy(pspatada);
                        bpspatada = false;
                        tiemposonidos = 0;
                    }
                }
                if (energia == true)
                {
                    tiempoenergia = tiempoenergia + 1 * Time.deltaTime;
                    if (tiempoenergia > 3)
                    {
                        energia = false;
                        tiempoenergia = 0;
                    }
                }
                // Delayed slash from Attack30: when tiempogolpe passes 1.2 s with slah still set,
                // sla is spawned only if the fighter is neither staggered nor down. The approach
                // block below clears slah whenever it runs.
                if (slah == true)
                {
                    tiempogolpe = tiempogolpe + 1 * Time.deltaTime;
                    if (tiempogolpe > 1.2f)
                    {
                        if (caido == false && golpeado == false)
                        {
                            psla = Instantiate(sla, new Vector3(this.transform.position.x, this.transform.position.y + 1.0f, -10), sla.transform.rotation);
                        }
                        tiempogolpe = 0;
                        slah = false;
                    }
                }
                // Approach: with no attack, hit or knockdown active, the fighter stands if its x
                // lies strictly between the opponent's x (game3.xw) plus 1 and plus 2. Otherwise
                // it runs 0.1 units per frame toward lower x. Example: an opponent at 5 gives a
                // stand window from 6 to 7.
                if (ataque2 == false && ataque3 == false && ataque4 == false && ataque == false && golpeado == false && caido == false)
                {
                    if (x < game3.xw + 2 && x > game3.xw + 1)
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
                        anim.CrossFade("run");
                        this.transform.position = new Vector3(this.transform.position.x - 0.1f, this.transform.position.y, this.transform.position.z);
                        // corriendo stays true until the stand window is reached or a hit clears
                        // it, which keeps the action roll below from running mid-approach.
                        corriendo = true;
                        slah = false;
                    }

                }
              
                // Action roll, run only when fully idle and in range. Bands: above 0.7 pauses for
                // 0.5 s; 0.1 to 0.2 is Attack1; 0.2 to 0.3 is Roar if poder is over 50; 0.3 to 0.5
                // is Attack2 if poder is over 150 and no special is active; 0.5 to 0.7 is
                // Attack30. A roll below 0.1, on a boundary, or in a band whose condition fails
                // picks nothing and rolls again next frame.
                if (ataque2 == false && ataque3 == false && ataque4 == false && ataque == false && parado == false && corriendo == false && caido == false && golpeado == false)
                {
                    accion = UnityEngine.Random.value;
                    if (accion > 0.7f)
                    {
                        anim.CrossFade("Standby");
                        parado = true;
                    }
                 
                    if (accion > 0.1f && accion < 0.2f)
                    {
                        anim.CrossFade("Attack1");
                        ataque = true;
                      
                        pspatada = Instantiate(spatada, new Vector3(this.transform.position.x-2, this.transform.position.y, -10), sespada.transform.rotation);
                        bpspatada = true;
                        slah = false;
                    }
                    if (accion > 0.2f && accion < 0.3f && poder>50)
                    {
                        anim.CrossFade("Roar");
                        pspatada = Instantiate(spatada, new Vector3(this.transform.position.x - 2, this.transform.position.y, -10), sespada.transform.rotation);
                       pspoder = Instantiate(spoder, new Vector3(this.transform.position.x - 1, this.transform.position.y+1.5f, -10), spoder.transform.rotation);
                        // Roar pays its 50 energy up front, and ataque2 keeps the fighter busy for
                        // 1.3 s.
                        ataque2 = true; slah=false; bpspatada = true; poder -= 50; barravida3.vida9 += 50;
                    }
                    if (accion > 0.3f && accion < 0.5f && caido==false && controlador3.iespecial==false && poder>150&&pespecial==false)
                    {
                        anim.CrossFade("Attack2");
                        psespada = Instantiate(sespada, new Vector3(this.transform.position.x + 2, this.transform.position.y, -10.33f), sespada.transform.rotation);
                        bsespada = true;
                        // Attack2 only marks the move here; its 150 energy is taken when the
                        // projectile spawns after 1 s.
                        ataque4 = true; iespecial = true; slah = false;
                    }

                    if (accion > 0.5f && accion < 0.7f && ataque3 == false)
                    {
                        anim.CrossFade("Attack30");
                        ataque3 = true;
                        pspatada = Instantiate(spatada, new Vector3(this.transform.position.x - 2, this.transform.position.y, -10), sespada.transform.rotation);
                        bpspatada = true;
                        // Arms the delayed slash that is timed above.
                        if (slah == false) { slah = true; }
                    }

                   
                }



                // Attack timers: each flag blocks the approach and the roll until its time passes
                // (1.1, 1.3, 1 and 1.3 s for ataque, ataque2, ataque3 and ataque4).
                if (ataque == true)
                {
                    tiempoaccion = tiempoaccion + 1 * Time.deltaTime;
                    if (tiempoaccion > 1.1f)
                    {
                        ataque = false;
                        tiempoaccion = 0;
                    }

                }
                if (ataque2 == true)
                {
                    tiempoa2 = tiempoa2 + 1 * Time.deltaTime;
                    if (tiempoa2 > 1.3f)
                    {
                        ataque2 = false;
                        tiempoa2 = 0;
                    }

                }
                if (ataque3 == true)
                {
                    tiempoa3 = tiempoa3 + 1 * Time.deltaTime;
                    if (tiempoa3 > 1)
                    {
                        ataque3 = false;
                        tiempoa3 = 0;
                    }

                }

                if (ataque4 == true)
                {
                    tiempoa4 = tiempoa4 + 1 * Time.deltaTime;
                    // After 1 s of Attack2 the projectile spawns once, with actip2 guarding
                    // against repeats, unless the fighter is staggered or down at that moment.
                    // Example: at poder 200 it leaves 50.
                    if (tiempoa4 > 1 && actip2 == false && golpeado == false && caido == false) { pspoder2 = Instantiate(spoder2, new Vector3(this.transform.position.x - 1.8f, this.transform.position.y, -10), spoder.transform.rotation); pespecial = true; actip2 = true; poder -= 150; barravida3.vida9 += 150; }
                    // At 1.3 s the move ends and iespecial drops, so sword and beam hits land
                    // again.
                    if (tiempoa4 > 1.3f)
                    {
                        ataque4 = false;
                        actip2 = false;
                        tiempoa4 = 0;
                        iespecial = false;
                    }

                }
                x = this.transform.position.x;
                y = this.transform.position.y;
                z = this.transform.position.z;

                if (parado == true)
                {
                    tiempoparado = tiempoparado + 1 * Time.deltaTime;
                    if (tiempoparado > 0.5)
                    {
                        parado = false;
                        tiempoparado = 0;
                    }

                }
                // Knockdown lasts 1.9 s; meanwhile the fighter rolls no actions and takes no
                // sword, beam or kick damage.
                if (caido == true)
                {

                    tiempocaido = tiempocaido + 1 * Time.deltaTime;
                    if (tiempocaido > 1.9)
                    {
                        Destroy(pcaido);
                        caido = false;
                        tiempocaido = 0;
                    }

                }
                // Stagger lasts 0.3 s; it pauses the approach and action rolls, and espada02 hits
                // are ignored during it.
                if (golpeado == true)
                {

                    tiempogolpeado = tiempogolpeado + 1 * Time.deltaTime;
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
            anim.CrossFade("Death");
            perdio = true;

        }


    }

    /// <summary>
    /// Hits are recognised only by the colliding object's name, so a renamed object no longer
    /// matches any case.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        // Sword hit from espada01, ignored while down: a roll above 0.5 (about half) lands for 5
        // health. Otherwise it is blocked for 5 energy, or lands anyway when poder is 5 or less.
        // Example: at poder 8 a block leaves 3, and the next blocked roll becomes a hit.
        if (collision.gameObject.name == "espada01" && caido == false)
        {  escudo = UnityEngine.Random.value; if (escudo > 0.5f)
            {
                // Clears every attack flag except ataque4, so an Attack2 already under way keeps
                // running.
                ataque = false; ataque2 = false; ataque3 = false; parado = false; corriendo = false; caido = false;
                anim.CrossFade("Beaten");
                golpeado = true;
                pSangrepokita = Instantiate(Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y + 1.0f, -10), Sangrepokita.transform.rotation);
                 vida = vida - 5; barravida3.vida2 += 5;
            }
            else
            {
                if (poder > 5)
                {
                    pcubriendo = Instantiate(ecubriendo, new Vector3(this.transform.position.x, this.transform.position.y, -10), this.transform.rotation);
                    poder = poder - 5; barravida3.vida9 += 5;
                }
                else
                {
                    ataque = false; ataque2 = false; ataque3 = false; parado = false; corriendo = false; caido = false;

                    anim.CrossFade("Beaten");
                    golpeado = true;
                    pSangrepokita = Instantiate(Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y + 1.0f, -10), Sangrepokita.transform.rotation);
                    vida = vida - 5; barravida3.vida2 += 5;
                }
            }

        }

        // espada02 follows the same half-and-half rule, but is also ignored while staggered or
        // during Attack2.
        if (collision.gameObject.name == "espada02" && golpeado == false && caido == false && iespecial==false)
        {
            escudo = UnityEngine.Random.value; if (escudo > 0.5f)
            {
                ataque = false; ataque2 = false; ataque3 = false; parado = false; corriendo = false; golpeado = false;
                anim.CrossFade("Beaten");
                golpeado = true;
                pSangrepokita = Instantiate(Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y + 1.0f, -10), Sangrepokita.transform.rotation);
                vida = vida - 5; barravida3.vida2 += 5;
            }
            else
            {
                if (poder > 5)
                {
                    pcubriendo = Instantiate(ecubriendo, new Vector3(this.transform.position.x, this.transform.position.y, -10), this.transform.rotation);
                    poder = poder - 5; barravida3.vida9 += 5;
                }
                else
                {
                    ataque = false; ataque2 = false; ataque3 = false; parado = false; corriendo = false; caido = false;

                    anim.CrossFade("Beaten");
                    golpeado = true;
                    pSangrepokita = Instantiate(Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y + 1.0f, -10), Sangrepokita.transform.rotation);
                    vida = vida - 5; barravida3.vida2 += 5;
                }
            }

        }

        // Only raises the kick flag; Update applies the damage, and repeated contacts before then
        // count once.
        if (collision.gameObject.name == "Bip01_R_Toe0Nub" && golpeextra == false)
        {
            golpeextra = true;

        }

        // Beam hit, ignored while down or during Attack2: it switches to camera1, cancels actions,
        // starts the push-back and a 1.9 s knockdown, and costs 20 health.
        if (collision.gameObject.name == "FireBeamMobile(Clone)" &&caido == false && iespecial == false)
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

            if (bmover == false) { bmover = true; }
            anim.CrossFade("recover");
            caido = true;
            vida = vida - 20; barravida3.vida2 += 20;
        }
    }
}
