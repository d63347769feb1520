/*
 * Drives the player fighter through one round of a one-on-one fight. Each frame it advances
 * timer-driven states such as attacks, hit stun, knock-down, shield, push-back and energy
 * regeneration, then reads six on-screen buttons to start new moves. Health (vida) and energy
 * (poder) are mirrored into the static fields of barravida2, and positions, messages and round
 * results pass through the static fields of game2 and enemy2. Collisions with the enemy's wrists
 * or a FrostWave object apply damage and cancel attacks. At zero health the fighter plays Death
 * and raises perdio; when enemy2.perdio is set it plays Win and loads another scene after 2
 * seconds.
 */
using FastControls;
using UnityEngine;
using UnityEngine.SceneManagement;
public class controlador2 : MonoBehaviour {
    public FastControlsRenderer fastControlsRenderer;
    public Animation anim;
    /// <summary>
    /// x holds this fighter's x position, copied at the start of each active frame in Update; being
    /// static, it is a single value readable from any class.
    /// </summary>
    public static float x = 0;
    public GameObject camara1;
    public GameObject camara2;
    public GameObject camera3;
    private Vector2 PosicionInicial;
    /// <summary>
    /// vida starts at 300 and poder at 256, and both are reset in Start; every change to them is
    /// applied by the same amount to barravida2.vida and barravida2.vida3.
    /// </summary>
    private float vida=300, poder=256;
    private Button mButtonA;
    private Button mButtonB;
    private Button mButtonC;
    private Button mButtonD;
    private Button mButtonE;
    private Button mButtonF;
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
    [SerializeField]
    private float SwipMinY;
    [SerializeField]
    private float SwipMinX;
    /// <summary>
    /// ataque, ataque2, ataque3 and ataque4 mark an attack in progress, and while any is true no
    /// new attack starts; Update clears each by its own timer: ataque after 0.7 s, ataque2 and
    /// ataque4 after 1 s, ataque3 after 2.1 s.
    /// </summary>
    private bool ataque = false;
    private float tiempoataque;
    public static float y, z;
    private int palomita;
    public GameObject Sangrepokita;
    public GameObject Sangremucha;
    public GameObject Sangremaso;
    private GameObject pSangrepokita;
    private GameObject pSangreMucha;
    private GameObject psangremaso;
    private bool golpeado = false;
    private float tiempogolpeado, tiempocaido;
    private bool caido = false,corriendo=false;
    int golpe = 1;
    bool cubriendo = false,cubrido=false;
    private float tiemposonidos;
    /// <summary>
    /// Each flag marks a spawned sound or effect instance that Update destroys about 1 s later; all
    /// three share the tiemposonidos timer.
    /// </summary>
    private bool bsespada = false,bspuño=false, bpspatada = false;
    private float tiempopoder,tiempoperder;
    /// <summary>
    /// perdio, pespecial and iespecial are static, so they keep their values across scene loads
    /// until Start clears them.
    /// </summary>
    public static bool perdio=false;
    public static bool pespecial=false;
    /// <summary>
    /// slah makes a kick spawn a slash effect 0.2 s in, and sl keeps it from spawning more than
    /// once per kick.
    /// </summary>
    private bool slah = false,slah2=false;
    private float tiempogolpe,tiempogolpe2;
    private bool ataque2=false, ataque3=false, ataque4 = false;
    private float tiempoa1, tiempoa2, tiempoa3, tiempoa4;
    private bool sl = false, sl2 = false;
    /// <summary>
    /// bmover starts true, so each round opens with a 1-second push-back; a FrostWave hit sets it
    /// again.
    /// </summary>
    private bool bmover=true;
    private float tiempomover;
    private bool sncaido = false;
    public static bool iespecial=false;
    private bool ps2 = false;
    private float tiempocubrio;
    /// <summary>
    /// ganado limits the win counter to one increase per round, although Update sees enemy2.perdio
    /// on every frame; poderlanzado does the same for the Attack2 projectile and its cost.
    /// </summary>
    private bool ganado = false,poderlanzado=false;
    // Use this for initialization
    void Awake()
    {
        if(fastControlsRenderer != null)
        {
            // Buttons are looked up once by name, before Start and Update run: A is the special, B
            // Attack1, C the shield, D Attack4, E the kick and F Attack2 with a projectile.
            mButtonA = fastControlsRenderer.GetButtonByName("ButtonA");
            mButtonB = fastControlsRenderer.GetButtonByName("ButtonB");
            mButtonC = fastControlsRenderer.GetButtonByName("ButtonC");
            mButtonD = fastControlsRenderer.GetButtonByName("ButtonD");
            mButtonE = fastControlsRenderer.GetButtonByName("ButtonE");
            mButtonF = fastControlsRenderer.GetButtonByName("ButtonF");
        }
    }
    /// <summary>
    /// Resets every timer and flag, the shared statics and the bars, because static values such as
    /// perdio, game2.cadena and the barravida2 fields keep what the previous round left in them;
    /// only camara2 is shown at the start.
    /// </summary>
    void Start () {
        pespecial = false;
        camera3.SetActive(false);
        camara1.SetActive(false);
        camara2.SetActive(true);
        iespecial = false;
        poderlanzado = false;
        ps2 = false;
        game2.cadena = string.Empty;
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
        // The bars start equal to vida (300) and poder (256), so they stay in step with the fields
        // they mirror.
        barravida2.vida = 300;
        barravida2.vida2 = 0;
        barravida2.vida3 = 256;
        barravida2.vidadec = 0;
         corriendo = false;
         golpe = 1;
         caido = false; golpeado = false;
         cubriendo = false;cubrido = false;
        tiempoperder = 0;
        this.vida = 300;poder = 256;
         tiemposonidos = 0;
         tiempopoder = 0;
         tiempocaido = 0; tiempogolpeado = 0; tiempoataque = 0;
        perdio = false;
    }
    // Update is called once per frame
    void Update () {
		// Everything in this branch runs only while vida is above 0; at 0 or less the else branch
		// plays Death and sets perdio on every frame.
		if(this.vida>0)
        {
            if(enemy2.perdio)
            {
                anim.CrossFade("Win");
                if (!ganado)
                {
                    game2.palomitawarrio++;
                    ganado = true;
                }
                // Example: if the counter was 0, the first win makes it 1, and after 2 s the round
                // counter rises and scene 3 loads with "YOU WIN"; once the counter reaches 2 or
                // more, scene 9 loads instead.
                if (game2.palomitawarrio>1)
                {
                    // tiempoperder counts seconds of the Win pose, and the scene loads on the
                    // first frame past 2 s.
                    tiempoperder += 1 * Time.deltaTime;
                    if (tiempoperder > 2)
                    {
                        SceneManager.LoadScene(9);
                        tiempoperder = 0;
                    }
                }
                else
                {
                    tiempoperder += 1 * Time.deltaTime;
                    if (tiempoperder > 2)
                    {
                        game2.round++;
                        game2.cadena = "YOU WIN";
                        SceneManager.LoadScene(3);
                        tiempoperder = 0;
                    }
                }  
            }  
            else
            {
                // Energy regenerates 50 every 5 seconds while below 256, and stops at 256: for
                // example 226 becomes 256.
                tiempopoder += 1 * Time.deltaTime;
                // tiempopoder keeps counting while energy is full, so once poder drops below 256
                // after more than 5 s at full, the refill arrives on the next frame.
                if (tiempopoder > 5 && poder < 256)
                {
                    float recarga = Mathf.Clamp(256f - poder, 0f, 50f);
                    poder += recarga;
                    barravida2.vida3 += recarga;
                    tiempopoder = 0;
                }
                // Both copies are taken before any movement in this frame, so every x check below
                // sees the position from the end of the previous frame.
                x = this.transform.position.x;
                game2.xw = this.transform.position.x;
                if(this.bspuño)
                {
                    tiemposonidos += 1 * Time.deltaTime;
                    if (tiemposonidos > 1)
                    {
                        Destroy(pspuño);
                        bspuño = false;
                        tiemposonidos = 0;
                    }
                }
                if (cubrido)
                {
                    tiempocubrio += 1 * Time.deltaTime;
                    if(tiempocubrio>1)
                    {
                        cubrido = false;
                        tiempocubrio = 0;
                    }
                }
                // Because bspuño, bsespada and bpspatada all add to tiemposonidos, with two of
                // them active the timer grows twice per frame, and the first to pass 1 s zeroes it
                // for the others.
                if(bsespada)
                {
                    tiemposonidos += 1 * Time.deltaTime;
                    if (tiemposonidos > 1)
                    {
                        Destroy(psespada);
                        bsespada = false;
                        tiemposonidos = 0;
                    }
                }
                if(slah2)
                {
                    tiempogolpe2 += 1 * Time.deltaTime;
                    if (tiempogolpe2 > 0.2f && !sl2)
                    {
                        psla2 = Instantiate(sla2, new Vector3(this.transform.position.x, this.transform.position.y + 2, -10), sla.transform.rotation);
                        sl = true;
                    }
                    if (tiempogolpe2 > 1)
                    {
                        tiempogolpe2 = 0;
                        slah2 = false;
                        sl2 = false;
                    }
                }
                if(slah)
                {
                    tiempogolpe += 1 * Time.deltaTime;
                    // The !sl test makes the slash spawn once, on the first frame after 0.2 s; sl
                    // is cleared at 1 s so the next kick can spawn another.
                    if (tiempogolpe > 0.2f && !sl)
                    {
                        psla = Instantiate(sla, new Vector3(this.transform.position.x+0.5f,this.transform.position.y+1,-10.5f), sla.transform.rotation);
                        sl = true;
                    }
                    if (tiempogolpe > 1)
                    {
                        tiempogolpe = 0;
                        slah = false;
                        sl = false;
                    }
                }
                if(bpspatada)
                {
                    tiemposonidos += 1 * Time.deltaTime;
                    if (tiemposonidos > 1)
                    {
                        Destroy(pspatada);
                        bpspatada = false;
                        tiemposonidos = 0;
                    }
                }
                // The enemy's special is consumed here: 55 damage, a double-speed Recover and a
                // knock-down, then enemy2.pespecial is cleared so the damage applies only once;
                // this path does not check the shield.
                if(enemy2.pespecial)
                {
                    this.vida = this.vida - 55;
                    barravida2.vida -= 55;
                    anim["Recover"].speed = 2;
                    anim.CrossFade("Recover");
                    caido = true;
                    enemy2.pespecial = false;
                }
                if(bmover)
                {
                    tiempomover += 1 * Time.deltaTime;
                    // The push-back moves the fighter 0.1 units left per frame for 1 s, stopping
                    // once x is -11 or less; the distance depends on frame rate, about 6 units at
                    // 60 frames per second.
                    if(x>-11)
                    {
                        this.transform.position = new Vector3(transform.position.x - 0.1f,transform.position.y,transform.position.z);
                    }
                    if(tiempomover>1)
                    {
                        bmover = false;
                        tiempomover = 0;
                    }
                }
                if (caido)
                {
                    tiempocaido += 1 * Time.deltaTime;
                    // The fall effect spawns once, 1.2 s into the knock-down with sncaido as the
                    // guard, and is destroyed at 1.7 s, when the fighter can act again and
                    // enemy2.iespecial is cleared.
                    if(tiempocaido>1.2f && !sncaido)
                    {
                        pcaido = Instantiate(scaido, new Vector3(this.transform.position.x + 2, this.transform.position.y, -10), sespada.transform.rotation);
                        sncaido = true;
                    }
                    if (tiempocaido > 1.7f)
                    {
                        enemy2.iespecial = false;
                        Destroy(pcaido);
                        caido = false;
                        golpeado = false;
                        tiempocaido = 0;
                        sncaido = false;
                    }
                }
                if (golpeado)
                {
                    tiempogolpeado += 1 * Time.deltaTime;
                    // Hit stun lasts 0.3 s, and while golpeado is set no attack or approach
                    // movement starts.
                    if (tiempogolpeado > 0.3f)
                    {
                        golpeado = false;
                        tiempogolpeado = 0;
                    }
                }
                if (ataque2)
                {
                    tiempoa2 += 1 * Time.deltaTime;                   
                    // The projectile and its 50-energy cost come 0.6 s into Attack2, once per
                    // attack; starting the attack with button F only requires more than 50 energy.
                    if (tiempoa2 > 0.6f && !poderlanzado)
                    {
                        pspoder = Instantiate(spoder, new Vector3(this.transform.position.x + 1, this.transform.position.y+1.1f, -10), spoder.transform.rotation);
                        bpspatada = true;
                        poder = poder - 50;
                        barravida2.vida3 -= 50;
                        poderlanzado = true;
                    }
                    if (tiempoa2 > 1)
                    {
                        ataque2 = false;
                        tiempoa2 = 0;
                        poderlanzado = false;
                    }
                }
                // Special move (button A). At 1.1 s two projectiles spawn, pespecial is raised and
                // 150 energy is spent once, guarded by ps2. A only starts with 150 energy.
                if (ataque3)
                {
                    tiempoa3 += 1 * Time.deltaTime;
                    if (tiempoa3 > 1.1f && !ps2)
                    {
                        pspoder2 = Instantiate(spoder2, new Vector3(this.transform.position.x + 2.5f, this.transform.position.y, -10), spoder3.transform.rotation);
                        pspoder3 = Instantiate(spoder3, new Vector3(this.transform.position.x + 2.5f, this.transform.position.y, -10), spoder3.transform.rotation);
                        pespecial = true;
                        poder = poder - 150;
                        barravida2.vida3 -= 150;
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
                if (ataque4)
                {
                    tiempoa4 += 1 * Time.deltaTime;
                    if (tiempoa4 > 1)
                    {
                        ataque4 = false;
                        tiempoa4 = 0;
                    }
                }
                if (ataque)
                {
                    
                    tiempoataque += 1 * Time.deltaTime;
                    if (tiempoataque > 0.7)

                    {
                        ataque = false;
                        tiempoataque = 0;
                    }
                }
                // With no action running, the fighter idles only when x lies strictly between
                // game2.xe-2 and game2.xe-1; otherwise it runs 0.1 units per frame toward positive
                // x. Example: with xe = 5 it stops once x is inside (3, 4), while x = 3 keeps it
                // running.
                if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                {
                    if (x > game2.xe-2 && x <game2.xe-1)
                    {
                        this.anim.CrossFade("Idle");
                        // Reaching the idle window switches back from the special's camera 3 to
                        // camara2 and sets movecamera2.posicion.
                        camera3.SetActive(false);
                        camara1.SetActive(false);
                        camara2.SetActive(true);
                        movecamera2.posicion = true;
                        corriendo = false;
                    }
                    else
                    {
                        this.anim.CrossFade("Run");
                        this.transform.position = new Vector3(transform.position.x + 0.1f, transform.position.y, transform.position.z);
                        corriendo = true;
                        
                        
                    }


                }
                // The shield costs 20 energy and has no energy requirement; cubrido then blocks a
                // new shield and makes OnCollisionEnter ignore enemy hits for 1 s.
                if (mButtonC.isDown)
                {
                    if (!cubrido)
                    {
                        game2.mensaje = "Escudo Activado";
                        pecubriendo = Instantiate(ecubriendo, new Vector3(this.transform.position.x, this.transform.position.y, -10), ecubriendo.transform.rotation);
                        cubrido = true;
                        poder = poder - 20;
                        barravida2.vida3 -= 20;
                    }
                }
                if (mButtonB.isDown)
                {
                    if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                    {
                        // Attack1 plays at double speed under the 0.7 s ataque lock; clearing slah
                        // stops a slash still pending from a kick.
                        this.anim["Attack1"].speed = 2;
                        game2.mensaje = string.Empty;
                        this.anim.CrossFade("Attack1");
                        ataque = true;
                        slah = false;
                    }
                }
                // The special needs 150 energy, and it is blocked while either fighter's
                // special flag is set. It switches to camera 3 for the duration.
                if (mButtonA.isDown)
                {
                    if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido && poder >= 150&&!enemy2.iespecial&&!pespecial)
                    {
                        camera3.SetActive(true);
                        camara1.SetActive(false);
                        camara2.SetActive(false);
                        this.anim.CrossFade("Attack3");
                        game2.mensaje = string.Empty;
                        // The special's sound object is tracked through bpspatada so Update
                        // destroys it about 1 s later; iespecial stays set until ataque3 ends at
                        // 2.1 s.
                        pspatada = Instantiate(spuño, new Vector3(this.transform.position.x + 2, this.transform.position.y, -10), sespada.transform.rotation);
                        bpspatada = true;
                        iespecial = true;
                        ataque3 = true;
                        
                    }
                    // The low-energy message shows whenever the attack lacks its 150 energy.
                    if(poder<150)
                    {

                        game2.mensaje = "Low Energy for this Attack";
                    }  
                    
                }
                if (mButtonD.isDown)
                {
                    if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                    {
                        // Attack4 plays at double speed, costs no energy and locks other attacks
                        // for 1 s, with its sound destroyed after about 1 s.
                        this.anim["Attack4"].speed = 2;
                        this.anim.CrossFade("Attack4");
                        ataque4 = true;
                        game2.mensaje = string.Empty;
                        golpe = 2;
                        psespada = Instantiate(sespada, new Vector3(this.transform.position.x + 2, this.transform.position.y, -10), sespada.transform.rotation);
                        bsespada = true;
                    }
                       

                }
                if (mButtonF.isDown)
                {

                    if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido && poder > 50)
                    {
                        // Energy for Attack2 is not taken here but 0.6 s later in Update, when the
                        // projectile spawns.
                        this.anim["Attack2"].speed = 2;
                        this.anim.CrossFade("Attack2");
                        ataque2 = true;
                        golpe = 4;
                        psespada = Instantiate(sespada, new Vector3(this.transform.position.x + 2, this.transform.position.y, -10), sespada.transform.rotation);
                        bsespada = true;
                        game2.mensaje = string.Empty;
                    }
                    if (poder< 50)
                    {
                        game2.mensaje = "Low Energy for this Attack";
                    }
                }
                if (mButtonE.isDown)
                {
                    if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                    {
                        // The kick shares ataque, and with it the 0.7 s lock, with Attack1, and
                        // also sets slah so a slash effect follows 0.2 s later.
                        this.anim.CrossFade("Kick");
                        ataque = true;
                        golpe = 1;
                        psespada = Instantiate(sespada, new Vector3(this.transform.position.x + 2, this.transform.position.y, -10), sespada.transform.rotation);
                        bsespada = true;
                        
                        slah = true;
                        game2.mensaje = string.Empty;



                    }
                }




            }
            
        }
        else
        {
            // perdio is static and is cleared only by Start, so it stays raised after death until
            // the next round begins.
            anim.CrossFade("Death");
            perdio = true;
        }
	}
    /// <summary>
    /// Enemy wrist hits do 5 damage and cancel attacks, but are ignored while the fighter is down,
    /// shielding (cubrido) or performing the special. A FrostWave hit, ignored likewise, does 40,
    /// knocks the fighter down and restarts the push-back.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        // The checks compare exact object names; "(Clone)" is the suffix Unity adds to
        // instantiated copies, so the last branch matches spawned FrostWave objects.
        if (collision.gameObject.name == "frost_monster:frost_monster:right_wrist" && !caido && !cubrido && !ataque3)
        {
            game2.mensaje = string.Empty;
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            // Timers are zeroed along with their flags so the next attack starts timing from zero;
            // tiempoa3 needs no reset because this branch is excluded while ataque3 is set.
            tiempoataque = 0; tiempoa2 = 0; tiempoa4 = 0; poderlanzado = false;
            caido = false;
            this.anim.CrossFade("Hit");
            // golpeado starts the 0.3 s hit stun counted in Update.
            golpeado = true;
            pSangrepokita = Instantiate(Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y + 1, -10), Sangrepokita.transform.rotation);
            this.vida = this.vida - 5;
            barravida2.vida -= 5;
        }
        else if (collision.gameObject.name == "frost_monster:frost_monster:left_wrist" && !caido && !cubrido && !ataque3)
        {
            game2.mensaje = string.Empty;
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            tiempoataque = 0; tiempoa2 = 0; tiempoa4 = 0; poderlanzado = false;
            caido = false;
            this.anim.CrossFade("Hit");
            golpeado = true;
            // Both wrists take the same path: 5 damage, the Hit animation, a small blood effect
            // and cancelled attacks.
            pSangrepokita = Instantiate(Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y + 1, -10), Sangrepokita.transform.rotation);
            this.vida = this.vida - 5;
            barravida2.vida -= 5;
        }
        else if (collision.gameObject.name == "FrostWave(Clone)" && !caido && !cubrido && !ataque3)
        {
            game2.mensaje = string.Empty;
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            tiempoataque = 0; tiempoa2 = 0; tiempoa4 = 0; poderlanzado = false;
            golpeado = false;
            this.anim.CrossFade("Recover");
            // Unlike a wrist hit, a FrostWave knocks the fighter down: caido starts the 1.7 s
            // knock-down in Update, and golpeado is cleared because the knock-down replaces the
            // stun.
            caido = true;
            this.vida = this.vida - 40;
            barravida2.vida -= 40;
            // Setting bmover restarts the 1-second push-back in Update, moving the fighter back
            // toward x = -11.
            bmover = true;
        }
    }
}
