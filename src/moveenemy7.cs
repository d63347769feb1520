/*
 * Chases the player on the navmesh and fires a projectile effect on a cooldown of about two
 * seconds, until its health falls below zero. Start caches components and resets the static state.
 * Update checks for death first; otherwise it sets the agent speed from the player's distance band
 * and fires while the player is within 25 units. On death it spawns an explosion, raises the alien
 * counter and destroys itself.
 */
using UnityEngine;

public class moveenemy7 : MonoBehaviour
{
    Rigidbody playerRigidbody;
    public GameObject player2;
    /// <summary>
    /// Static, so every instance of this class shares one health value, and Start sets it to 1,
    /// replacing the 300 initializer.
    /// </summary>
    public static float vida = 300f;
    public GameObject Explosion;
    public GameObject Explosion2;
    public GameObject spoder;
    GameObject pExplosion;
    GameObject psla;
    GameObject ppoder;
    GameObject pspoder;

    public Transform player;
    private Vector3 movimiento;
    private float distancia;
    CharacterController character;
    private NavMeshAgent nav;
    bool AtacBool;
    private float tiempoataque;
    bool lpoder;
    float tiempopoder;
    float tiempogolpe;
    EffectSettings effectSettings;
    /// <summary>
    /// Also static and shared by all instances, so once it is true every instance of this class
    /// takes the death path in its next Update.
    /// </summary>
    public static bool perdio;
    bool Expl1;
    float tiempoperdio;
    public static bool caido;
    public static bool golpeado;
    float tiempogolpeado;

    bool bsla;
    float tiemposla;
    bool ataque1;
    float tiempoataque1;
    private Animator animacion;
    bool poderb;
    // Use this for initialization
    void Start()
    {
        animacion = GetComponent<Animator>();
        poderb = false;
        ataque1 = false;
        tiempoataque1 = 0;
        tiemposla = 0;
        bsla = false;
        tiempogolpeado = 0;
        golpeado = false;
        vida = 1;
        caido = false;
        perdio = false;
        tiempoperdio = 0;

        Expl1 = false;
        AtacBool = false;
        playerRigidbody = GetComponent<Rigidbody>();
        tiempoataque = 0;
        nav = GetComponent<NavMeshAgent>();
        character = GetComponent<CharacterController>();
        character.enabled = true;
        lpoder = false;
        tiempopoder = 0;

    }

    // Update is called once per frame
    void Update()
    {
        // Death needs health strictly below zero, so a value of exactly 0 keeps the enemy alive.
        if (vida < 0)
        {
            perdio = true;
        }
        if (perdio)
        {

            // Expl1 limits the explosion and the counter increment to one per instance.
            if (!Expl1)
            {
                pExplosion = Instantiate(Explosion2, new Vector3(transform.position.x, 2.5f, transform.position.z), Explosion2.transform.rotation);
                Expl1 = true;
                SimpleFastControlsDemo_Character.aliens++;
            }
            Destroy(this.gameObject);
        }
        else
        {
            // The timer runs every frame whether or not a shot is waiting, so the gap between
            // shots can be shorter than two seconds: a shot fired 1.5 s into a cycle reopens at 2
            // s, only 0.5 s later.
            tiempopoder = tiempopoder + 1 * Time.deltaTime;
            if (tiempopoder > 2)
            {
                tiempopoder = 0;
                poderb = false;

            }
            distancia = Vector3.Distance(transform.position, player.position);
            // At exactly 15 or exactly 25 units no band matches, so the agent keeps its last
            // speed.
            if (distancia > 15 && distancia < 25)
            {
                nav.speed = 5;
                nav.SetDestination(player.position);
                if (!poderb)
                {
                    // Spawns one unit along the enemy's facing and two units above its position.
                    ppoder = Instantiate(spoder, transform.forward + new Vector3(transform.position.x, transform.position.y + 2, transform.position.z), spoder.transform.rotation);
                    poderb = true;
                    effectSettings = ppoder.GetComponent<EffectSettings>();
                    effectSettings.MoveVector = transform.forward;
                }
            }
            else if (distancia < 15)
            {
                nav.speed = 1;
                nav.SetDestination(player.position);
                if (!poderb)
                {
                    ppoder = Instantiate(spoder, transform.forward + new Vector3(transform.position.x, transform.position.y + 2, transform.position.z), spoder.transform.rotation);
                    poderb = true;
                    effectSettings = ppoder.GetComponent<EffectSettings>();
                    effectSettings.MoveVector = transform.forward;
                }
            }

            if (distancia > 25)
            {
                nav.speed = 0;
                nav.SetDestination(player.position);
            }
        }
    }
}
