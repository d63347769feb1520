using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Computer opponent for one round. Statics are shared with the player and bar scripts, and Update
/// works entirely through frame timers and flags instead of coroutines.
/// </summary>
public class enemy2 : MonoBehaviour
{
    #region 
    /// <summary>
    /// Written by the collision handler and consumed in Update, so a kick costs damage at most once
    /// per frame.
    /// </summary>
    public static bool golpeextra = false;//set when the player's kick hits, read in Update
    public Animation anim;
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
    /// Health and power; barravida2.vida2 and vida9 track what has been lost from each so the bars
    /// can be drawn.
    /// </summary>
    private float vida = 300f;//starting values
    private float poder = 256f;
    private bool golpeado;
    private float tiempogolpeado;
    private float tiempocaido;
    private bool caido;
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
    public static float x;
    public static float y;
    public static float z;
    private bool ataque;
    private float accion;
    private bool accionactivada;
    private float tiempoaccion;
    private bool corriendo;
    private float tiemposonidos;
    private bool bsespada;
    private bool bspuño;
    private bool bpspatada;
    private float escudo;
    private bool parado;
    private float tiempoparado;
    private float tiempoperder;
    private bool slah;
    private float tiempomover;
    /// <summary>
    /// Static, so other scripts can see the push-back; cleared after one second of pushing.
    /// </summary>
    public static bool bmover;
    private float tiempogolpe;
    private bool izq;
    public static bool perdio;
    private bool energia;
    private float tiempoenergia;
    private float tiempoespb;
    #endregion
    /// <summary>
    /// Set when the summon projectile is launched. This script clears it only in Start, so once set
    /// it blocks further summons until the scene reloads.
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
    public static bool iespecial;
    private float tiempopoder;

    /// <summary>
    /// Static fields keep their values across scene loads, so every shared flag and bar value must
    /// be reset here or the next round would start with the previous round's state.
    /// </summary>
    private void Start()
    {
        //starting values for each health, energy, if loose 
        camara1.SetActive(false);
        camara2.SetActive(true);
        camara3.SetActive(false);
        poder = 256f;
        tiempopoder = 0f;
        iespecial = false;
        golpeextra = false;
        actip2 = false;
        ataque2 = false;
        ataque3 = false;
        ataque4 = false;
        tiempoa2 = 0f;
        tiempoa3 = 0f;
        tiempoa4 = 0f;
        ganado = false;
        tiempoespb = 0f;
        pespecial = false;
        tiempomover = 0f;
        bmover = false;
        energia = false;
        tiempoenergia = 0f;
        slah = false;
        tiempogolpe = 0f;
        izq = false;
        // The bar fields must match the fields above them: vida 300 and vida3 256 are the full
        // amounts, and vida2 and vida9 count damage and spent power from zero.
        barravida2.vida9 = 0;
        barravida2.energiadec = 0;
        barravida2.vida = 300;
        barravida2.vida2 = 0;
        barravida2.vida3 = 256;
        barravida2.vidadec = 0;
        corriendo = false;
        caido = false;
        golpeado = false;
        ataque = false;
        game2.cadena = string.Empty;
        vida = 300f;
        tiempoparado = 0f;
        tiemposonidos = 0f;
        tiempoaccion = 0f;
        tiempocaido = 0f;
        tiempogolpeado = 0f;
        tiempoperder = 0f;
        perdio = false;

    }

    private void Update()
    {
        // Once health reaches zero, none of the branch below runs, so no timer, movement or attack
        // advances after death.
        if (vida > 0f) //vida>0 is the start of everything else. if its 0 its game over, if the plear wins, stops everything, if not keeps going
        {
            if (controlador2.perdio)
            {
                anim.CrossFade("IceElem_Roar");//player lost: enemy roars, after two won rounds loads scene 4, otherwise the next round
                // ganado ensures a round win is counted once, even though this branch runs every
                // frame until the scene changes.
                if (!ganado)
                {
                    game2.palomitaenemy++;
                    ganado = true;
                }
                // Two round wins end the match in scene 4. Otherwise, after the same two-second
                // delay, the next round loads through scene 3 with the lose text.
                if (game2.palomitaenemy > 1)
                {
                    tiempoperder += 1f * Time.deltaTime;
                    if (tiempoperder > 2f)
                    {
                        SceneManager.LoadScene(4);
                        tiempoperder = 0f;
                    }
                }
                else
                {
                    tiempoperder += 1f * Time.deltaTime;
                    if (tiempoperder > 2f)
                    {
                        game2.round++;
                        game2.cadena = "YOU LOSE";
                        SceneManager.LoadScene(3);
                        tiempoperder = 0f;
                    }
                }

            }
            else //if player has not lost continues 
            {
                x = transform.position.x; //track position to know if its aligned with the player to stop
                // game2.xe is what the player reads. x is written again after movement below, so
                // other scripts reading x see the position after this frame's move.
                game2.xe = transform.position.x;//to share position to player
                // bspuño, bsespada and bpspatada all add to the same tiemposonidos timer. If two
                // are active, it advances twice per frame and both sounds are removed sooner.
                if (bspuño) //the punch sound is destroyed after 1 sec
                {
                    tiemposonidos += 1f * Time.deltaTime;
                    if (tiemposonidos > 1f)
                    {
                        Destroy(pspuño);
                        bspuño = false;
                        tiemposonidos = 0f;
                    }
                }
                // The timer is only reset on a refill, so it keeps running while power is full.
                // After power is spent, up to 50 comes back, never past 256, on the next frame
                // once 5 seconds have already passed. Example: 206 and 251 both become 256.
                tiempopoder += 1f * Time.deltaTime;//adds 50 of magic every 5 seconds so he can use the special atack
                if (tiempopoder > 5f && poder < 256f)
                {
                    float recarga = Mathf.Clamp(256f - poder, 0f, 50f);
                    poder = poder + recarga;
                    // vida9 counts spent power, so it falls by exactly what poder gains.
                    barravida2.vida9 = barravida2.vida9 - recarga;
                    tiempopoder = 0f;

                }
                // The player's special hits regardless of caido or golpeado, and the flag is
                // cleared here so it applies only once.
                if (controlador2.pespecial)
                {
                    //player's special atack: switches the camera, takes 50 life and the enemy falls
                    camara1.SetActive(false);
                    camara3.SetActive(true);
                    camara2.SetActive(false);
                    vida = vida - 50f;
                    barravida2.vida2 = barravida2.vida2 + 50;
                    anim.CrossFade("IceElem_Death");
                    caido = true;
                    pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1f, 11.33f), Sangrepokita.transform.rotation);
                    controlador2.pespecial = false;
                }
                // The push is 0.1 units per frame, not per second, so the distance depends on
                // frame rate. It stops early once x reaches 13.
                if (bmover)//activates when hit by the fire beam, moves to the right and stops after 1 sec or before if reaches a fix point.
                {
                    tiempomover += 1f * Time.deltaTime;
                    if (x < 13f)
                    {
                        transform.position = new Vector3(transform.position.x + 0.1f, transform.position.y, transform.position.z);
                    }
                    if (tiempomover > 1f)
                    {
                        bmover = false;
                        tiempomover = 0f;
                    }
                }
                // A kick on a fallen enemy is discarded, because the flag is cleared either way.
                if (golpeextra)//set when the player's kick hits
                {
                    //resets all other moves, plays the hit animation and takes 10 life
                    if (!caido)
                    {
                        ataque = false;
                        ataque2 = false;
                        ataque3 = false;
                        ataque4 = false;
                        iespecial = false; actip2 = false; tiempoaccion = 0; tiempoa2 = 0; tiempoa3 = 0; tiempoa4 = 0;
                        parado = false;
                        corriendo = false;
                        // Everything that stops the attack selection below is cleared here, so
                        // after the 0.3-second golpeado window ends, the enemy picks a new action.
                        caido = false;
                        anim.CrossFade("IceElem_Get Hit 01");
                        golpeado = true;
                        vida -= 10f;
                        barravida2.vida2 = barravida2.vida2 + 10;
                        pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 2f, -10f), Sangrepokita.transform.rotation);
                    }
                    golpeextra = false;
                }
                if (bsespada)//primary atack sound effect, destroyed after 1 sec
                {
                    tiemposonidos += 1f * Time.deltaTime;
                    if (tiemposonidos > 1f)
                    {
                        Destroy(psespada);
                        bsespada = false;
                        tiemposonidos = 0f;
                    }
                }
                if (bpspatada)//atack sound effect, same as above, destroyed after 1 sec
                {
                    tiemposonidos += 1f * Time.deltaTime;
                    if (tiemposonidos > 1f)
                    {
                        Destroy(pspatada);
                        bpspatada = false;
                        tiemposonidos = 0f;
                    }
                }
                if (energia)//resets energia after 3 secs
                {
                    tiempoenergia += 1f * Time.deltaTime;
                    if (tiempoenergia > 3f)
                    {
                        energia = false;
                        tiempoenergia = 0f;
                    }
                }
                if (slah)//after 1.2 secs spawns the slash effect unless fallen or hit
                {
                    tiempogolpe += 1f * Time.deltaTime;
                    if (tiempogolpe > 1.2f)
                    {
                        if (!caido && !golpeado)
                        {
                            psla = Instantiate(sla, new Vector3(transform.position.x, transform.position.y + 1f, -10f), sla.transform.rotation);
                        }
                        tiempogolpe = 0f;
                        slah = false;
                    }
                }
                // Movement only runs when no attack, hit or fall is active. While walking,
                // corriendo blocks the random action block.
                if (!ataque2 && !ataque3 && !ataque4 && !ataque && !golpeado && !caido)//moves toward the player while no atack is running and not hit or fallen
                {
                    // The stopping band lies 1 to 2 units to the right of the player. Example:
                    // with xw = 0, the enemy stands anywhere between x = 1 and x = 2.
                    if (x < game2.xw + 2f && x > game2.xw + 1f)//if teh enemy is close near to player it just stands and waiting
                    {
                        anim.CrossFade("IceElem_Idle");
                        corriendo = false;
                        //resets the camera to the front view
                        camara1.SetActive(false);
                        camara2.SetActive(true);
                        camara3.SetActive(false);
                        slah = false;
                    }
                    else//if player is far away keeps running
                    {
                        // The enemy always walks toward lower x, 0.1 units per frame, so it
                        // assumes it starts to the right of the player.
                        anim["IceElem_Walk"].speed = 4f;
                        anim.CrossFade("IceElem_Walk");
                        transform.position = new Vector3(transform.position.x - 0.1f, transform.position.y, transform.position.z);
                        corriendo = true;
                        slah = false;
                    }
                }
                // A new roll is made every frame while idle and free. Rolls below 0.1, exact
                // boundary values, or gates that fail such as low power pick nothing, and the roll
                // simply repeats next frame.
                if (!ataque2 && !ataque3 && !ataque4 && !ataque && !parado && !corriendo && !caido && !golpeado)//random actions while standing: idle, smash, magic shot, summon or double swipe
                {
                    accion = Random.value;
                    // Above 0.7 means an idle pause. parado lasts 0.5 seconds, which paces how
                    // often attacks are chosen.
                    if (accion > 0.7f)
                    {
                        anim.CrossFade("IceElem_Idle");
                        parado = true;
                    }
                    if (accion > 0.1f && accion < 0.2f)
                    {
                        anim.CrossFade("IceElem_Attack Smash");
                        ataque = true;
                        pspatada = Instantiate(spatada, new Vector3(transform.position.x - 2f, transform.position.y, -10f), sespada.transform.rotation);
                        bpspatada = true;
                        slah = false;
                    }
                    // The power check happens when the attack is chosen, so power can never go
                    // below zero through this attack. Example: 100 becomes 50.
                    if (accion > 0.2f && accion < 0.3f && poder > 50f)//magic shot, costs 50 power, spawns the sound and the magic effect
                    {
                        anim.CrossFade("IceElem_Magic Shot");
                        pspatada = Instantiate(spatada, new Vector3(transform.position.x - 2f, transform.position.y, -10f), sespada.transform.rotation);
                        pspoder = Instantiate(spoder, new Vector3(transform.position.x - 1f, transform.position.y + 0.9f, -10f), spoder.transform.rotation);
                        ataque2 = true;
                        slah = false;
                        bpspatada = true;
                        poder -= 50f;
                        barravida2.vida9 = barravida2.vida9 + 50;
                    }
                    // The 150 power is only checked here and spent one second later. A hit or fall
                    // in that time skips the launch and keeps the power.
                    if (accion > 0.3f && accion < 0.5f && !caido && !controlador2.iespecial && poder > 150f && !pespecial)//summon, the special atack, needs more than 150 power
                    {
                        anim.CrossFade("IceElem_Summon");
                        psespada = Instantiate(sespada, new Vector3(transform.position.x + 2f, transform.position.y, -10.33f), sespada.transform.rotation);
                        bsespada = true;
                        ataque4 = true;
                        iespecial = true;
                        slah = false;
                    }
                    // The slash effect is spawned 1.2 seconds later by the slah timer, unless the
                    // enemy is hit or fallen by then.
                    if (accion > 0.5f && accion < 0.7f && !ataque3)//double swipe, triggers the slash effect
                    {
                        anim.CrossFade("IceElem_Attack Double Swipe");
                        ataque3 = true;
                        pspatada = Instantiate(spatada, new Vector3(transform.position.x - 2f, transform.position.y, -10f), sespada.transform.rotation);
                        bpspatada = true;
                        if (!slah)
                        {
                            slah = true;
                        }
                    }
                }
                // These timers define how long each attack blocks the next choice: smash 1.2 s,
                // magic shot 1.2 s, swipe 2.1 s, summon 2 s.
                if (ataque)//gives time to the smash animation before the next atack
                {
                    tiempoaccion += 1f * Time.deltaTime;
                    if (tiempoaccion > 1.2f)
                    {
                        ataque = false;
                        tiempoaccion = 0f;
                    }
                }
                if (ataque2)//enemy given effect time
                {
                    tiempoa2 += 1f * Time.deltaTime;
                    if (tiempoa2 > 1.2f)
                    {
                        ataque2 = false;
                        tiempoa2 = 0f;
                    }
                }
                if (ataque3)//more time given for the double swipe
                {
                    tiempoa3 += 1f * Time.deltaTime;
                    if (tiempoa3 > 2.1f)
                    {
                        ataque3 = false;
                        tiempoa3 = 0f;
                    }
                }
                if (ataque4)//after 1 sec launches the special projectile for 150 power, ends after 2 secs
                {
                    tiempoa4 += 1f * Time.deltaTime;
                    // actip2 limits the launch to one per summon. The projectile appears after 1
                    // second, and iespecial stays set until 2 seconds, or a kick that cancels the
                    // summon, so the player's special and some hits are refused during the summon.
                    if (tiempoa4 > 1f && !actip2 && !golpeado && !caido)
                    {
                        pspoder2 = Instantiate(spoder2, new Vector3(transform.position.x - 1.8f, transform.position.y, -10f), spoder.transform.rotation);
                        pespecial = true;
                        actip2 = true;
                        poder -= 150f;
                        barravida2.vida9 = barravida2.vida9 + 150;
                    }
                    if (tiempoa4 > 2f)
                    {
                        ataque4 = false;
                        actip2 = false;
                        tiempoa4 = 0f;
                        iespecial = false;
                    }
                }
                // Written again after this frame's movement, so the shared coordinates reflect the
                // final position.
                x = transform.position.x;//stores position of the enemy, used as flags
                y = transform.position.y;
                z = transform.position.z;
                if (parado)//to reset stop
                {
                    tiempoparado += 1f * Time.deltaTime;
                    if (tiempoparado > 0.5f)
                    {
                        parado = false;
                        tiempoparado = 0f;
                    }
                }
                // Knockdown from the fire beam or the player's special lasts 2.2 seconds, during
                // which movement, attacks and espada hits are ignored.
                if (caido)//reset caido
                {
                    tiempocaido += 1f * Time.deltaTime;
                    if (tiempocaido > 2.2f)
                    {
                        Destroy(pcaido);
                        caido = false;
                        tiempocaido = 0f;
                    }
                }
                // A 0.3-second hit window. espada02 and the summon launch check golpeado, so both
                // are held off until it clears.
                if (golpeado)//to relax the golpeado bool and make it again hittable
                {
                    tiempogolpeado += 1f * Time.deltaTime;
                    if (tiempogolpeado > 0.3f)
                    {
                        golpeado = false;
                        tiempogolpeado = 0f;
                    }
                }
            }
        }
        else //no life left: the enemy dies and flags the loss
        {
            // This runs every frame while health is zero or below, so perdio stays true for the
            // player's script to read.
            anim.CrossFade("IceElem_Death");
            perdio = true;
        }
    }
    
    /// <summary>
    /// Hits are matched by the colliding object's name, so renaming those objects or their clones
    /// stops the reaction.
    /// </summary>
    private void OnCollisionEnter(Collision collision) //interactions with colisionable objects
    {
        if (collision.gameObject.name == "espada01" && !caido)//primary atack
        {
            // On a sword hit there is a 50% chance of taking it. Otherwise the shield blocks for 5
            // power while more than 5 remains. With 5 or less, the hit always lands.
            escudo = Random.value;
            if (escudo > 0.5f)
            {
                ataque = false;
                ataque2 = false;
                ataque3 = false;
                parado = false;
                corriendo = false;
                caido = false;
                anim.CrossFade("IceElem_Get Hit 01");
                golpeado = true;
                pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1f, -10f), Sangrepokita.transform.rotation);
                vida -= 5f;
                barravida2.vida2 = barravida2.vida2 + 5;
            }
            else if (poder > 5f)//if not and has mana fires magic shield
            {
                pcubriendo = Instantiate(ecubriendo, new Vector3(transform.position.x, transform.position.y, -10f), transform.rotation);
                poder -= 5f;
                barravida2.vida9 = barravida2.vida9 + 5;
            }
            else//no mana left, takes the hit
            {
                ataque = false;
                ataque2 = false;
                ataque3 = false;
                parado = false;
                corriendo = false;
                caido = false;
                anim.CrossFade("IceElem_Get Hit 01");
                golpeado = true;
                pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1f, -10f), Sangrepokita.transform.rotation);
                vida -= 5f;
                barravida2.vida2 = barravida2.vida2 + 5;
            }
        }
        // espada02 is also refused during the hit window and during a summon, so repeated contact
        // in the same swing does not stack damage.
        if (collision.gameObject.name == "espada02" && !golpeado && !caido && !iespecial)//secondary attack all the same as above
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
                anim.CrossFade("IceElem_Get Hit 01");
                golpeado = true;
                pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1f, -10f), Sangrepokita.transform.rotation);
                vida -= 5f;
                barravida2.vida2 = barravida2.vida2 + 5;
            }
            else if (poder > 5f)
            {
                pcubriendo = Instantiate(ecubriendo, new Vector3(transform.position.x, transform.position.y, -10f), transform.rotation);
                poder -= 5f;
                barravida2.vida9 = barravida2.vida9 + 5;
            }
            else
            {
                ataque = false;
                ataque2 = false;
                ataque3 = false;
                parado = false;
                corriendo = false;
                caido = false;
                anim.CrossFade("IceElem_Get Hit 01");
                golpeado = true;
                pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1f, -10f), Sangrepokita.transform.rotation);
                vida -= 5f;
                barravida2.vida2 = barravida2.vida2 + 5;
            }
        }
        // Only sets the flag, and the damage is applied in Update. The guard keeps a second
        // contact in the same frame from doing anything more.
        if (collision.gameObject.name == "Bip01_R_Toe0Nub" && !golpeextra)//the player's kick, handled in Update
        {
            golpeextra = true;
        }
        // Switches to the side camera and turns camara3 off. The movement branch later restores
        // the front view when the enemy stands near the player.
        if (collision.gameObject.name == "FireBeamMobile(Clone)" && !caido && !iespecial)//player's fire beam: switches the camera, pushes the enemy back and knocks it down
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
            // The push timer is not reset here, so a second beam during a push only lasts for the
            // rest of the current second.
            if (!bmover)
            {
                bmover = true;
            }
            anim.CrossFade("IceElem_Death");
            caido = true;
            vida = vida - 20f;
            barravida2.vida2 = barravida2.vida2 + 20;
        }
    }
}
