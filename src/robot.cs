/*
 * Drives a robot that turns toward the player, chases with the navmesh agent when far and stands
 * still when near, firing a projectile effect from the bala2 point in both cases. Each band has
 * its own shot flag and timer, which also switch the legacy Animation back to a walk or idle clip.
 * While SimpleFastControlsDemo_Character.adactivado is false, health below 1 drops a key and sinks
 * the robot for 20 seconds before it respawns at inicio. A true cae flag pauses chasing while
 * golpeado or golpeado2 send it back to a start point.
 */
using UnityEngine;

public class robot : MonoBehaviour
{
    Rigidbody playerRigidbody;
    public GameObject llave;
    GameObject pllave;
    bool bllave;
    /// <summary>
    /// Static and shared by every instance; Start sets it to 1, and the key drop triggers as soon
    /// as it falls below that.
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
    private float distanciaenemy3;
    public Transform epi1;
    public Transform epf1;
    private Vector3 movimiento;
    private float distancia;
    private float distanciaepi1;
    private float distanciaepf1;
    public static bool luchando;
    public Transform bala2;
    public Animation animac;
    CharacterController character;
    private NavMeshAgent nav;
    bool AtacBool;
    private float tiempoataque;
    bool lpoder;
    float tiempopoder;
    float tiempopoder1;
    float tiempogolpe;
    EffectSettings effectSettings;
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
    bool podera;

    /// <summary>
    /// Used as a Slerp rate: at 60 fps, t is 25 / 60 ≈ 0.42 per frame, and once deltaTime exceeds
    /// 0.04 the t reaches 1 or more and Slerp clamps it, snapping straight to the target.
    /// </summary>
    private float velocidad = 25.0f;
    bool puntoi;
    bool puntof;
    /// <summary>
    /// Public static, and this class only sets it to false, so another class must set it to true to
    /// start the knock-back phase.
    /// </summary>
    public static bool cae;
    float tiempocae;
    public static bool golpeado2;
    float tiempogolpeado2;
    public Transform inicio;
    public Transform inicio2;
    bool aleja;
    float tiempoaleja;
    // Use this for initialization
    void Start()
    {
        tiempocae = 0;
        cae = false;
        puntoi = true;
        luchando = false;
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



        // poderb's timer only runs while a far-band shot is pending: after 1 s the walk clip fades
        // in, and at 2 s the flag clears, so far-band shots are a little over 2 s apart.
        if (poderb)
        {
            tiempopoder = tiempopoder + 1 * Time.deltaTime;
            if (tiempopoder > 1)
            {
                animac.CrossFade("walkforward");
            }
            if (tiempopoder > 2)
            {
                tiempopoder = 0;
                poderb = false;

            }
        }
        // Same cycle for near-band shots with the idle clip, kept apart from poderb so that moving
        // between bands does not reset the other cooldown.
        if (podera)
        {
            tiempopoder1 = tiempopoder1 + 1 * Time.deltaTime;
            if (tiempopoder1 > 1)
            {
                animac.CrossFade("idle");
            }
            if (tiempopoder1 > 2)
            {
                tiempopoder1 = 0;
                podera = false;

            }
        }

        // When adactivado is true, all of the death, knock-back and chase logic is skipped, and
        // only the two cooldown timers above keep running.
        if (!SimpleFastControlsDemo_Character.adactivado)
        {
            // bllave makes the key spawn once per death; it is cleared only when the robot
            // respawns.
            if (vida < 1 && !bllave)
            {
                pllave = Instantiate(llave, transform.forward + new Vector3(bala2.position.x, bala2.position.y, bala2.position.z), spoder.transform.rotation);
                bllave = true;
            }
            if (bllave)
            {
                // Moves 10 units down every frame, not per second, so the robot leaves the play
                // area within a few frames.
                transform.position = new Vector3(transform.position.x, transform.position.y - 10, transform.position.z);
                // tiempogolpeado also times the golpeado reset in the cae branch. Here it counts
                // the 20 s before the robot respawns at inicio with health 1.
                tiempogolpeado = tiempogolpeado + 1 * Time.deltaTime;
                if (tiempogolpeado > 20)
                {
                    transform.position = inicio.position;
                    vida = 1;
                    tiempogolpeado = 0;
                    bllave = false;
                    perdio = false;

                }
            }
            else if (cae)
            {

                // golpeado and golpeado2 are each timed for 0.5 s, then the robot returns to
                // inicio or inicio2. The cae window itself lasts 1 s.
                if (golpeado)
                {
                    tiempogolpeado = tiempogolpeado + 1 * Time.deltaTime;
                    if (tiempogolpeado > 0.5f)
                    {
                        animac.CrossFade("idle");
                        transform.position = inicio.position;
                        tiempogolpeado = 0;
                        golpeado = false;

                    }
                }
                if (golpeado2)
                {
                    tiempogolpeado2 = tiempogolpeado2 + 1 * Time.deltaTime;
                    if (tiempogolpeado2 > 0.5f)
                    {
                        animac.CrossFade("idle");
                        transform.position = inicio2.position;
                        tiempogolpeado2 = 0;
                        golpeado2 = false;

                    }
                }



                tiempocae = tiempocae + 1 * Time.deltaTime;
                if (tiempocae > 1)
                {
                    tiempocae = 0;
                    cae = false;
                }
            }
            else
            {
                distancia = Vector3.Distance(transform.position, player.position);
                // More than 10 units away, the robot turns, chases at speed 5 and fires through
                // poderb. At 10 or less it stops, keeps turning and fires through podera.
                if (distancia > 10)
                {
                    Vector3 targetPos = player.position - transform.position;
                    Quaternion rotationTarget = Quaternion.LookRotation(targetPos);
                    transform.rotation = Quaternion.Slerp(transform.rotation, rotationTarget, velocidad * Time.deltaTime);
                    nav.SetDestination(player.position);
                    nav.speed = 5;
                    if (!poderb)
                    {
                        animac["shoot"].speed = 3;
                        animac.CrossFade("shoot");
                        // The shot starts one unit along the robot's facing from the bala2 point
                        // and flies along the facing it has at that moment.
                        ppoder = Instantiate(spoder, transform.forward + new Vector3(bala2.position.x, bala2.position.y, bala2.position.z), spoder.transform.rotation);
                        poderb = true;
                        effectSettings = ppoder.GetComponent<EffectSettings>();
                        effectSettings.MoveVector = transform.forward;
                    }
                }
                else
                {
                    Vector3 targetPos = player.position - transform.position;
                    Quaternion rotationTarget = Quaternion.LookRotation(targetPos);
                    transform.rotation = Quaternion.Slerp(transform.rotation, rotationTarget, velocidad * Time.deltaTime);
                    nav.speed = 0;
                    if (!podera)
                    {
                        animac["shoot"].speed = 3;
                        animac.CrossFade("shoot");
                        ppoder = Instantiate(spoder, transform.forward + new Vector3(bala2.position.x, bala2.position.y, bala2.position.z), spoder.transform.rotation);
                        podera = true;
                        effectSettings = ppoder.GetComponent<EffectSettings>();
                        effectSettings.MoveVector = transform.forward;
                    }
                }
            }
        }
    }
}
