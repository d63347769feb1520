/*
 * Moves one enemy each frame while SimpleFastControlsDemo_Character.adactivado is false. When vida
 * drops below 1, the enemy drops a llave pickup, sinks out of sight and later returns at inicio.
 * While the public static cae is set, it runs short timers that snap it back to inicio or inicio2,
 * then resumes normal behaviour. Otherwise it patrols between epi1 and epf1 with its NavMeshAgent.
 * When the player is more than 10 units away, it turns, follows and casts an spoder effect at most
 * once per 2.5-second window. The static fields are shared by every moveenemy2 and can be set from
 * any other class.
 */
using UnityEngine;
using OurMobile.UI;
using UnityEngine.SceneManagement;

public class moveenemy2 : MonoBehaviour{
	private Rigidbody playerRigidbody;
	public GameObject Explosion;
	public GameObject Explosion2;
	public GameObject spoder;
	private GameObject pExplosion;
	private GameObject psla;
	private GameObject ppoder;
	private GameObject pspoder;
	public Transform player;
	public Transform playerenemy1;
	public Transform playerenemy2;
	public Transform playerenemy3;
	public Transform playerenemy4;
	private float distanciaenemy3;
	private float velocidad = 25f;
	public Transform epi1;
	public Transform epf1;
	private Vector3 movimiento;
	private float distancia;
	private float distanciaepi1;
	private float distanciaepf1;
	public static bool luchando;
	/// <summary>
	/// Static, so one value is shared by every moveenemy2 instance. Start overwrites the 300
	/// initializer with 1, so any drop below 1 defeats the enemy.
	/// </summary>
	public static float vida = 300f;
	public Transform bala2;
	public GameObject llave;
	private GameObject pllave;
	private bool bllave;
	public Animation animac;
	private CharacterController character;
	private NavMeshAgent nav;
	private bool AtacBool;
	private float tiempoataque;
	private bool lpoder;
	private float tiempopoder;
	private float tiempogolpe;
	private EffectSettings effectSettings;
	public static bool perdio;
	private bool Expl1;
	private float tiempoperdio;
	public static bool caido;
	public static bool golpeado;
	private float tiempogolpeado;
	private bool bsla;
	private float tiemposla;
	private bool ataque1;
	private float tiempoataque1;
	private Animator animacion;
	private bool poderb;
	private bool puntoi;
	private bool puntof;
	public static bool cae;
	private float tiempocae;
	public static bool golpeado2;
	private float tiempogolpeado2;
	public Transform inicio;
	public Transform inicio2;
	/// <summary>
	/// Set when the player is between 4 and 10 units away. For the next 0.5 seconds the chase block
	/// is skipped, luchando stays false and patrol can resume.
	/// </summary>
	private bool aleja;
	private float tiempoaleja;

	// Use this for initialization
	void Start (){
		tiempocae = 0;
		cae = false;
		puntoi = true;
		luchando = false;
		animacion = GetComponent<Animator>();
		poderb = false;
		ataque1 = false;
		tiempoataque1 = 0f;
		tiemposla = 0f;
		bsla = false;
		tiempogolpeado = 0f;
		golpeado = false;
		vida = 1f;
		caido = false;
		perdio = false;
		tiempoperdio = 0;
		Expl1 = false;
		AtacBool = false;
		playerRigidbody = GetComponent<Rigidbody> ();
		tiempoataque = 0;
		nav = GetComponent<NavMeshAgent>();
		character = GetComponent<CharacterController>();
		// Start needs a CharacterController on the same object, because enabled is set without a
		// null check.
		character.enabled = true;
		lpoder = false;
		tiempopoder = 0;
	}
	
	// Update is called once per frame
	void Update (){
		if (!SimpleFastControlsDemo_Character.adactivado) {

			//comprobar vida
			if (vida < 1 && !bllave) {
				// transform.forward is a unit vector, so the pickup appears one unit ahead of
				// bala2 along the enemy's facing. bllave keeps it to one pickup per defeat.
				pllave = Instantiate (llave, transform.forward + new Vector3 (bala2.position.x, bala2.position.y, bala2.position.z), spoder.transform.rotation);
				bllave = true;
			}
			//para cuando lo atrape debe desaparecer
			if (bllave) {
				// Subtracts 10 units every frame, not per second, so the body keeps sinking for
				// the whole 40-second wait.
				transform.position = new Vector3 (transform.position.x, transform.position.y-10, transform.position.z);
				// The same timer field also counts the golpeado delay below. The two branches
				// never run in the same frame.
				tiempogolpeado = tiempogolpeado + 1 * Time.deltaTime;
				// After 40 seconds vida goes back to 1, bllave clears and the enemy is moved
				// back to inicio.
				if (tiempogolpeado > 40) {
					transform.position = inicio.position;
					vida = 1f;
					tiempogolpeado = 0;
					bllave = false;
					perdio = false;
				}
			}else if(cae){//para el cuaando mata al jugador
				// golpeado and golpeado2 are set outside this class. Each is cleared here 0.5
				// seconds later, after the enemy snaps to its start point.
				if (golpeado) {
					tiempogolpeado = tiempogolpeado + 1 * Time.deltaTime;
					if (tiempogolpeado > 0.5f) {
						animac.CrossFade("idle");
						transform.position = inicio.position;
						tiempogolpeado = 0;
						golpeado = false;
					}
				}
				//para el otro
				if (golpeado2) {
					tiempogolpeado2 = tiempogolpeado2 + 1 * Time.deltaTime;
					if (tiempogolpeado2 > 0.5f) {
						animac.CrossFade("idle");
						transform.position = inicio2.position;
						tiempogolpeado2 = 0;
						golpeado2 = false;
					}
				}

				// cae lasts just over one second, then the next frame falls through to patrol and
				// chase.
				tiempocae = tiempocae + 1 * Time.deltaTime;
				if (tiempocae > 1) {
					tiempocae = 0;
					cae = false;
				}
			}else{
				if (aleja) {
					tiempoaleja = tiempoaleja + 1 * Time.deltaTime;
					if (tiempoaleja > 0.5f) {
						tiempoaleja = 0;
						aleja = false;
					}
				}
				//para el poder
				tiempopoder = tiempopoder + 1 * Time.deltaTime;
				// The window runs whether or not a spell was cast. For example, a cast at 1.0 s is
				// followed by the reset at 2.5 s, so the next cast can come 1.5 s later.
				if (tiempopoder > 2.5f) {
					tiempopoder = 0;
					poderb = false;
				}
				if (!colisionenemy2.impacto) {		
					animac.CrossFade ("run");
				}
				distancia = Vector3.Distance (transform.position, player.position);
				distanciaepi1 = Vector3.Distance (transform.position, epi1.position);
				distanciaepf1 = Vector3.Distance (transform.position, epf1.position);
				// luchando is read as the previous frame, or another instance, left it, since the
				// chase block sets it further down. When the enemy gets within 5 units of epf1,
				// the flags flip and the test below sends it to epi1 in the same frame.
				if (distanciaepf1 > 5 && !luchando && puntoi) {
					nav.SetDestination (epf1.position);
				} else {
					puntoi = false;
					puntof = true;
				}
				// While luchando is true, both tests fail and the flags flip twice, ending with
				// puntoi true, so patrol restarts toward epf1.
				if (distanciaepi1 > 5 && !luchando && puntof) {
					nav.SetDestination (epi1.position);
				} else {
					puntof = false;
					puntoi = true;
				}
				// Above 10 units the enemy chases and casts; between 4 and 10 it breaks off
				// through aleja; at 4 or less it only patrols.
				if (!aleja && distancia > 4) {
					luchando = true;
					if (distancia > 10) {
						Vector3 targetDir = player.position - transform.position;
						Quaternion straightAR =  Quaternion.LookRotation (targetDir);
						// Slerp clamps its factor to 1. At 60 fps, 25 × 0.0167 ≈ 0.42 of the
						// remaining turn happens per frame; at 25 fps or slower the turn finishes
						// in one frame.
						transform.rotation = Quaternion.Slerp (transform.rotation,straightAR, velocidad * Time.deltaTime);
						nav.SetDestination (player.position);
						if (!poderb) {
							// The effect spawns one unit ahead of bala2, and its MoveVector is the
							// enemy's facing at the moment of the cast.
							ppoder = Instantiate (spoder, transform.forward + new Vector3 (bala2.position.x, bala2.position.y, bala2.position.z), spoder.transform.rotation);
							poderb = true;
							effectSettings = ppoder.GetComponent<EffectSettings> ();
							// Get the cast spell to the director
							effectSettings.MoveVector = transform.forward;
						}
					} else {
						luchando = false;
						aleja = true;
					}
				} else {
					luchando = false;
				}
			}
		}
	}
}
