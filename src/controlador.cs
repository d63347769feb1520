/*
 * Drives one player fighter in a Unity fight scene, acting only while its health is above zero.
 * Awake looks up six FastControls buttons by name, Start resets every flag, timer and the shared
 * barravida bars, and Update counts timers, starts actions from button presses and chooses between
 * idling and running toward the position game.xe. Each timed action is a bool paired with a float
 * that Update grows by Time.deltaTime until a threshold clears both. OnCollisionEnter takes damage
 * from named objects and cancels attacks in progress. State is shared through static fields here
 * and on game, enemy, barravida and movecamera2.
 */
using FastControls;
using UnityEngine;
using UnityEngine.SceneManagement;

public class controlador : MonoBehaviour {
    public FastControlsRenderer fastControlsRenderer;
    public Animation anim;
    /// <summary>
    /// Prefabs are instantiated during actions and hits. camara2 is the default view, and camera3
    /// is switched on for the button A special.
    /// </summary>
    public GameObject camara1, camara2, camera3, sespada, spuño, spatada, spoder, spoder2, ecubriendo, scaido, sla, spoder3, sla2;
    /// <summary>
    /// Instances made from the prefabs above, kept so the sound and fall timers can Destroy the
    /// ones they track.
    /// </summary>
    GameObject psespada, pspuño, pspatada, pspoder, pspoder2, pecubriendo, pcaido, psla, pspoder3, psla2;
    int golpe = 1;
    /// <summary>
    /// Written at the start of each live frame, before that frame's moves, so the idle/run test and
    /// the pushback limit use the position the frame began with.
    /// </summary>
    public static float x = 0;
    public static float y, z;
    Vector2 PosicionInicial;
    [SerializeField]
    float SwipMinY, SwipMinX;
    bool ataque = false;
    /// <summary>
    /// vida is health and poder is energy; every change to them is matched on barravida.vida and
    /// barravida.vida3 so the bars stay in step.
    /// </summary>
    float tiempoataque = 0, vida = 300, poder = 256;
    
    int palomita = 0;

    public GameObject Sangrepokita, Sangremucha, Sangremaso;
    GameObject pSangrepokita, pSangreMucha, psangremaso;
    /// <summary>
    /// golpeado is the 0.3 second hit stun, caido the 1.7 second knockdown and cubrido the 1 second
    /// shield window.
    /// </summary>
    bool golpeado = false, caido = false, corriendo = false, cubriendo = false, cubrido = false;
    /// <summary>
    /// tiemposonidos is one timer shared by the bspuño, bsespada and bpspatada blocks; each active
    /// flag adds the frame's time to it, and whichever passes 1 second resets it to 0.
    /// </summary>
    float tiemposonidos = 0, tiempopoder = 0, tiempogolpeado = 0, tiempocaido = 0, tiempoperder = 0;

    /// <summary>
    /// perdio is set on every frame once health is at or below zero. pespecial is set when the
    /// ataque3 projectiles spawn, this class clears it only in Start, and while it is true button A
    /// cannot start.
    /// </summary>
    public static bool perdio, pespecial;
    bool bsespada = false, bspuño = false, bpspatada = false, slah = false, slah2=false;

    float tiempogolpe = 0, tiempogolpe2 = 0;
    bool ataque2 = false, ataque3 = false, ataque4 = false;
    float tiempoa1 = 0, tiempoa2 = 0, tiempoa3 = 0, tiempoa4 = 0;
    bool sl = false, sl2=false;

    bool ps2 = false, bmover = true;
    float tiempocubrio = 0, tiempomover=0;
    bool ganado = false, sncaido = false;
    /// <summary>
    /// Set by button A and cleared when ataque3 ends 2.1 seconds later.
    /// </summary>
    public static bool iespecial = false;
    bool poderlanzado;


    /// <summary>
    /// Roles as used in Update: A special, B Attack1, C shield, D Attack4, E kick, F energy
    /// projectile.
    /// </summary>
    FastControls.Button mButtonA;
    FastControls.Button mButtonB;    
    FastControls.Button mButtonC;
    FastControls.Button mButtonD;
    FastControls.Button mButtonE;
    FastControls.Button mButtonF;

    /// <summary>
    /// When no renderer is assigned, the lookups are skipped and the buttons stay null.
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

    /// <summary>
    /// Resets the round state, including static fields that persist across scene loads. bmover
    /// starts true, so each round opens with the 1 second backward slide.
    /// </summary>
    void Start () {
        pespecial = false;
        camera3.SetActive(false); camara1.SetActive(false); camara2.SetActive(true); iespecial = false;
        poderlanzado = false;
        ps2 = false;
        game.cadena = string.Empty;
        ganado = false; tiempocubrio = 0; sncaido = false;
        bmover = true; tiempomover=0;
        tiempogolpe2 = 0; slah2 = false; sl2 = false;
        sl = false; ataque = false; ataque2 = false; ataque3 = false; ataque4 = false; pespecial = false;
        barravida.vida = 300; barravida.vida2 = 0; barravida.vida3 = 256; barravida.vidadec = 0;
        corriendo = false; golpe = 1;caido = false; golpeado = false; cubriendo = false; cubrido = false; tiempoperder=0;
        vida = 300; poder = 256;
        tiemposonidos = 0; tiempopoder = 0; tiempocaido = 0; tiempogolpeado = 0; tiempoataque = 0; perdio = false;
    }

    // Update is called once per frame
   
    void Update()
    {
        // Every branch below runs only while health is positive; otherwise the Death animation
        // plays on every frame.
        if (vida > 0)
        {
            if (enemy.perdio)
            {
                anim.CrossFade("Win");
                // Win keeps playing every frame, so ganado makes palomitawarrio count this win
                // once.
                if (!ganado)
                {
                    game.palomitawarrio++;
                    ganado = true;
                }
                // A second won round waits 2 seconds, then loads scene 6; a first win waits 2
                // seconds, raises game.round, sets "YOU WIN" and loads scene 1.
                if (game.palomitawarrio > 1)
                {
                    tiempoperder = tiempoperder + 1 * Time.deltaTime;
                    if (tiempoperder > 2f)
                    {
                        SceneManager.LoadScene(6);
                        tiempoperder = 0;
                    }
                }
                else
                {
                    tiempoperder = tiempoperder + 1 * Time.deltaTime;
                    if (tiempoperder > 2f)
                    {
                        game.round++;
                        game.cadena = "YOU WIN";
                        SceneManager.LoadScene(1);
                        tiempoperder = 0;
                    }
                }

            }
            else
            {

                tiempopoder = tiempopoder + 1 * Time.deltaTime;

                // Energy regenerates 50 every 5 seconds while below 256, and stops at 256: at
                // 230 it becomes 256. The bar value vida3 is moved by the same amount to stay in
                // step.
                if (tiempopoder > 5f && poder < 256f)
                {

                    float recarga = Mathf.Clamp(256f - poder, 0f, 50f);
                    poder = poder + recarga;
                    barravida.vida3 += recarga;

                    tiempopoder = 0;

                }
                x = transform.position.x;
                game.xw = transform.position.x;

                // Destroys the sound object after 1 second, using the shared tiemposonidos timer.
                if (bspuño)
                {

                    tiemposonidos = tiemposonidos + 1 * Time.deltaTime;
                    if (tiemposonidos > 1f)
                    {
                        Destroy(pspuño);
                        bspuño = false;
                        tiemposonidos = 0;
                    }
                }
                // A shield lasts 1 second; while cubrido is set, button C cannot make another and
                // OnCollisionEnter ignores hits.
                if (cubrido)
                {
                    tiempocubrio = tiempocubrio + 1 * Time.deltaTime;
                    if (tiempocubrio > 1)
                    {
                        cubrido = false;
                        tiempocubrio = 0;
                    }
                }
                if (bsespada)
                {
                    tiemposonidos = tiemposonidos + 1 * Time.deltaTime;
                    if (tiemposonidos > 1f)
                    {
                        Destroy(psespada);
                        bsespada = false;
                        tiemposonidos = 0;
                    }
                }

                if (slah2)
                {
                    tiempogolpe2 = tiempogolpe2 + 1 * Time.deltaTime;
                    if (tiempogolpe2 > 0.2f && !sl2)
                    {
                        psla2 = Instantiate(sla2, new Vector3(transform.position.x, transform.position.y + 2, -10f), sla.transform.rotation);
                        sl = true;
                    }

                    if (tiempogolpe2 > 1f)
                    {
                        tiempogolpe2 = 0;
                        slah2 = false;
                        sl2 = false;
                    }
                }
                // Set by the kick (button E). The slash effect spawns once, 0.2 seconds in,
                // guarded by sl, and everything resets at 1 second so the next kick can spawn it
                // again.
                if (slah)
                {
                    tiempogolpe = tiempogolpe + 1 * Time.deltaTime;
                    if (tiempogolpe > 0.2f && !sl)
                    {
                        psla = Instantiate(sla, new Vector3(transform.position.x + 0.5f, transform.position.y + 1, -10.5f), sla.transform.rotation);
                        sl = true;
                    }

                    if (tiempogolpe > 1f)
                    {
                        tiempogolpe = 0;
                        slah = false;
                        sl = false;
                    }
                }
                if (bpspatada)
                {
                    tiemposonidos = tiemposonidos + 1 * Time.deltaTime;
                    if (tiemposonidos > 1f)
                    {

                        Destroy(pspatada);
                        bpspatada = false;
                        tiemposonidos = 0;
                    }
                }
                // The enemy special costs 35 health. Clearing enemy.pespecial consumes the event
                // so it is applied once, and caido starts the 1.7 second knockdown.
                if (enemy.pespecial)
                {
                    vida = vida - 35;
                    barravida.vida -= 35;

                    anim["Recover"].speed = 2f;
                    anim.CrossFade("Recover");
                    caido = true;
                    enemy.pespecial = false;
                }
                // Moves 0.1 units per frame rather than per second, so the slide length depends on
                // frame rate (about 6 units over 1 second at 60 fps). Movement stops once x is at
                // or below -11.
                if (bmover)
                {
                    tiempomover = tiempomover + 1 * Time.deltaTime;
                    if (x > -11f)
                    {
                        transform.position = new Vector3(transform.position.x - 0.1f, transform.position.y, transform.position.z);
                    }
                    
                    if (tiempomover > 1f)
                    {
                        bmover = false; tiempomover = 0;

                    }

                }
                if (caido)
                {

                    tiempocaido = tiempocaido + 1 * Time.deltaTime;

                    // The fall sound spawns once at 1.2 seconds, guarded by sncaido. At 1.7
                    // seconds the knockdown ends, which also clears any hit stun and
                    // enemy.iespecial.
                    if (tiempocaido > 1.2f && !sncaido)
                    {
                        pcaido = Instantiate(scaido, new Vector3(transform.position.x + 2, transform.position.y, -10f), sespada.transform.rotation);
                        sncaido = true;
                    }
                    if (tiempocaido > 1.7f)
                    {
                        enemy.iespecial = false;
                        Destroy(pcaido);
                        caido = false;
                        golpeado = false;
                        tiempocaido = 0;
                        sncaido = false;
                    }

                }
                // Hit stun from Box03 or Box04 lasts 0.3 seconds and blocks new actions and the
                // idle/run logic.
                if (golpeado)
                {

                    tiempogolpeado = tiempogolpeado + 1 * Time.deltaTime;
                    if (tiempogolpeado > 0.3f)
                    {

                        golpeado = false;
                        tiempogolpeado = 0;
                    }
                }
                if (ataque2)
                {
                    tiempoa2 = tiempoa2 + 1 * Time.deltaTime;

                    // poderlanzado limits the projectile and its 50 energy cost to one per ataque2
                    // activation; the 1 second timer, or a hit that cancels the attack, clears it.
                    if (tiempoa2 > 0.6f && !poderlanzado)
                    {
                        pspoder = Instantiate(spoder, new Vector3(transform.position.x + 1f, transform.position.y + 1.1f, -10f), spoder.transform.rotation);
                        bpspatada = true;
                        poder = poder - 50;
                        barravida.vida3 -= 50;
                        poderlanzado = true;
                    }
                    if (tiempoa2 > 1f)
                    {

                        ataque2 = false;
                        tiempoa2 = 0;
                        poderlanzado = false;
                    }
                }
                // Started by button A. At 1.1 seconds, two effects spawn once (guarded by ps2),
                // pespecial is raised and 150 energy is charged. At 2.1 seconds the attack ends
                // and iespecial is cleared.
                if (ataque3)
                {
                    tiempoa3 = tiempoa3 + 1 * Time.deltaTime;

                    if (tiempoa3 > 1.1f && !ps2)
                    {
                        pspoder2 = Instantiate(spoder2, new Vector3(transform.position.x + 2.5f, transform.position.y, -10f), spoder3.transform.rotation);
                        pspoder3 = Instantiate(spoder3, new Vector3(transform.position.x + 2.5f, transform.position.y, -10f), spoder3.transform.rotation);
                        pespecial = true;
                        poder = poder - 150;
                        barravida.vida3 -= 150;
                        ps2 = true;
                    }
                    if (tiempoa3 > 2.1f)
                    {

                        ataque3 = false;
                        tiempoa3 = 0;
                        ps2 = false;
                        iespecial = false;
                    }
                }
                // Attack4 (button D) locks other actions for 1 second.
                if (ataque4)
                {
                    tiempoa4 = tiempoa4 + 1 * Time.deltaTime;

                    if (tiempoa4 > 1f)
                    {

                        ataque4 = false;
                        tiempoa4 = 0;
                    }
                }
                // Shared by Attack1 (button B) and the kick (button E); either one locks other
                // actions for 0.7 seconds.
                if (ataque)
                {

                    tiempoataque = tiempoataque + 1 * Time.deltaTime;

                    if (tiempoataque > 0.7f)
                    {

                        ataque = false;
                        tiempoataque = 0;
                    }
                }
                // With no action, stun or knockdown active, the fighter idles only inside a band
                // left of game.xe. For example, with xe = 5 it idles when 3 < x < 4, and otherwise
                // runs right by 0.1 per frame with y forced to 10.
                if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                {

                    if (x > game.xe - 2f && x < game.xe - 1)
                    {
                        anim.CrossFade("Idle");
                        camera3.SetActive(false); camara1.SetActive(false); camara2.SetActive(true);
                        // Idling also restores the default camara2 view, which ends the camera3
                        // view set by the special.
                        movecamera2.posicion = true;
                        corriendo = false;
                    }
                    else
                    {
                        anim.CrossFade("Run");
                        transform.position = new Vector3(transform.position.x + 0.1f, 10, transform.position.z);
                        corriendo = true;
                    }
                    
                }


                // Each shield costs 20 energy with no minimum check, so 10 energy becomes -10;
                // regeneration later refills it by at most 50 per 5 seconds.
                if (mButtonC.isDown)
                {

                    if (!cubrido)
                    {
                        game.mensaje = "Escudo Activado";
                        pecubriendo = Instantiate(ecubriendo, new Vector3(transform.position.x, transform.position.y, -10f), ecubriendo.transform.rotation);
                        cubrido = true;
                        poder = poder - 20;
                        barravida.vida3 -= 20;


                    }

                }
                if (mButtonB.isDown)
                {
                    // Every attack button uses the same guard, so only one attack runs at a time,
                    // and none can start during a hit stun or knockdown.
                    if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                    {
                        anim["Attack1"].speed = 2f;
                        game.mensaje = string.Empty;
                        anim.CrossFade("Attack1");
                        ataque = true;
                        // Clearing slah stops any kick slash effect still pending from its 0.2
                        // second delay.
                        slah = false;


                    }
                }
                if (mButtonA.isDown)
                {

                    
                        // Requires the 150 energy that the ataque3 timer takes 1.1 seconds later;
                        // with less, the low-energy message below is shown.
                        if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido && poder >= 150 && !enemy.iespecial && !pespecial) {
                        // Both gates are checked at the press, while the 150 cost is charged 1.1
                        // seconds later by the ataque3 timer; enemy.iespecial and pespecial block
                        // the special while either is set.
                        camera3.SetActive(true); camara1.SetActive(false); camara2.SetActive(false);
                        anim.CrossFade("Attack3");
                        game.mensaje = string.Empty;
                        // The spuño effect is stored in pspatada with bpspatada set, so the shared
                        // sound timer destroys it after 1 second.
                        pspatada = Instantiate(spuño, new Vector3(transform.position.x + 2, transform.position.y, -10f), sespada.transform.rotation);
                        bpspatada = true;
                        iespecial = true;
                        ataque3 = true;
                    }
                        if (poder < 150)
                        {
                            game.mensaje = "Low Energy for this Attack";
                        }
                    
                }
                if (mButtonD.isDown)
                {
                    if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                    {
                        // Attack4 sets golpe to 2 and plays the sword sound, which the sound timer
                        // removes after 1 second.
                        anim["Attack4"].speed = 2f;
                        anim.CrossFade("Attack4");
                        ataque4 = true;
                        game.mensaje = string.Empty;
                        golpe = 2;
                        psespada = Instantiate(sespada, new Vector3(transform.position.x + 2, transform.position.y, -10f), sespada.transform.rotation);
                        bsespada = true;

                    }
                }
                if (mButtonF.isDown)
                {

					// The attack needs more than 50 energy, but the warning appears only under 50.
					// The 50 cost is paid when the projectile spawns.
					if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido && poder > 50) {
                        // Attack2 sets golpe to 4; the ataque2 timer launches the projectile 0.6
                        // seconds later.
                        anim["Attack2"].speed = 2f;
                        anim.CrossFade("Attack2");
                        ataque2 = true;
                        golpe = 4;
                        psespada = Instantiate(sespada, new Vector3(transform.position.x + 2, transform.position.y, -10f), sespada.transform.rotation);
                        bsespada = true;
                        game.mensaje = string.Empty;
                    }
					if(poder < 50)
					{
						game.mensaje = "Low Energy for this Attack";
					}


                }
                if (mButtonE.isDown)
                {

                    if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                    {
                        // The kick sets golpe to 1 and slah, which spawns the slash effect 0.2
                        // seconds in.
                        anim.CrossFade("Kick");
                        ataque = true;
                        golpe = 1;
                        psespada = Instantiate(sespada, new Vector3(transform.position.x + 2, transform.position.y, -10f), sespada.transform.rotation);
                        bsespada = true;
                        slah = true;
                        game.mensaje = string.Empty;

                    }

                }
            }
        }
        else
        {

            // Reached once vida is at or below zero. From then on no input, timer or movement code
            // runs, and perdio is set again on every frame.
            anim.CrossFade("Death");
            perdio = true;
        }
    }

    /// <summary>
    /// Hits are recognised by object name. Each branch skips the hit during a knockdown, a shield
    /// window or the ataque3 special, so the special makes this fighter immune to these hits for
    /// its 2.1 seconds.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "Box03" && !caido && !cubrido && !ataque3)
        {
            game.mensaje = string.Empty;
            // Cancels any running attack and its timers. Resetting poderlanzado lets the next
            // ataque2 launch its projectile, and tiempoa3 can stay as it is because ataque3 was
            // already false here.
            ataque = false; ataque2 = false; ataque3 = false; ataque4 = false; caido = false;
            tiempoataque = 0; tiempoa2 = 0; tiempoa4 = 0; poderlanzado = false;
            anim.CrossFade("Hit");

            golpeado = true;
            pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, -10f), Sangrepokita.transform.rotation);
            // A Box03 or Box04 hit costs 5 health and starts the 0.3 second hit stun.
            vida = vida - 5;
            barravida.vida -= 5;

        }
        if (collision.gameObject.name == "Box04" && !caido && !cubrido && !ataque3)
        {
            game.mensaje = string.Empty;
            ataque = false; ataque2 = false; ataque3 = false; ataque4=false;caido = false;
            tiempoataque = 0; tiempoa2 = 0; tiempoa4 = 0; poderlanzado = false;
            anim.CrossFade("Hit");

            golpeado = true;
            pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, -10f), Sangrepokita.transform.rotation);
            vida = vida - 5;
            barravida.vida -= 5;
        }

        // The shield (cubrido) stops this hit too. It costs 25 health, knocks this fighter down
        // and starts the pushback.
        if (collision.gameObject.name == "SlimeBallMobile(Clone)" && !caido && !cubrido && !ataque3)
        {
            game.mensaje = string.Empty;
            // golpeado is cleared because the knockdown's 1.7 second timer takes over and clears
            // both flags when it ends.
            ataque = false; ataque2 = false; ataque3 = false; ataque4 = false; golpeado = false;
            tiempoataque = 0; tiempoa2 = 0; tiempoa4 = 0; poderlanzado = false;
            anim.CrossFade("Recover");
            caido = true;
            vida = vida - 25;
            barravida.vida -= 25;
            bmover = true;
        }

    }
}
