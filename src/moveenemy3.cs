/*
 * Runs the enemy bound to bala3 and colisionenemy3 with the same frame loop as the other patrol
 * enemies, all paused while SimpleFastControlsDemo_Character.adactivado is true. Each frame takes
 * one of three exclusive branches. After a defeat it hides and waits for a respawn. While the
 * static cae is set, it runs the knock-back timers. Otherwise it patrols between epi1 and epf1 and
 * chases the player from beyond 10 units, casting spoder. The public static fields (vida,
 * luchando, cae, golpeado, golpeado2, perdio) hold one value for all moveenemy3 instances.
 */
using UnityEngine;
using OurMobile.UI;
using UnityEngine.SceneManagement;

public class moveenemy3 : MonoBehaviour{
	private Rigidbody playerRigidbody;
	public GameObject llave;
	private GameObject pllave;
	private bool bllave;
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
	private float velocidad = 25f;
	public Transform epi1;
	public Transform epf1;
	private Vector3 movimiento;
	private float distancia;
	private float distanciaepi1;
	private float distanciaepf1;
	public static bool luchando;
	/// <summary>
	/// Start sets this to 1, so the enemy is defeated as soon as outside code lowers it below 1.
	/// </summary>
	public static float vida = 300f;
	public Transform bala3;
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
	public Transform inicio;
	public Transform inicio2;
	private float tiempogolpeado2;
	/// <summary>
	/// While true, the chase block is skipped for 0.5 seconds after the player came within 10
	/// units.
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
		// A CharacterController must be attached, because this line has no null check.
		character.enabled = true;
		lpoder = false;
		tiempopoder = 0;
	}
	
	// Update is called once per frame
	void Update (){
		if (!SimpleFastControlsDemo_Character.adactivado) {

			//comprobar vida
			if (vida < 1 && !bllave) {
				// Placed one unit in front of bala3 (position plus the facing unit vector), using
				// spoder's rotation rather than llave's. bllave limits it to one per defeat.
				pllave = Instantiate (llave, transform.forward + new Vector3 (bala3.position.x, bala3.position.y, bala3.position.z), spoder.transform.rotation);
				bllave = true;
			}
			//para cuando lo atrape debe desaparecer
			if (bllave) {
				// The drop is 10 units per frame, so at 60 fps the enemy is about 600 units lower
				// after one second.
				transform.position = new Vector3 (transform.position.x, transform.position.y-10, transform.position.z);
				tiempogolpeado = tiempogolpeado + 1 * Time.deltaTime;
				// vida is back to 1 after 40 seconds, and the enemy is back at inicio.
				if (tiempogolpeado > 40) {
					transform.position = inicio.position;
					vida = 1f;
					tiempogolpeado = 0;
					bllave = false;
					perdio = false;
				}
			}else if(cae){//para el cuaando mata al jugador
				// tiempogolpeado is shared with the hidden-wait timer above. Here it counts 0.5
				// seconds before the enemy returns to inicio and golpeado clears.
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

				// Ends the cae branch after one second regardless of whether either golpeado timer
				// has finished.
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
				// The timer is not reset by a cast, so casts are at least one frame apart and at
				// most one per 2.5-second window.
				if (tiempopoder > 2.5f) {
					tiempopoder = 0;
					poderb = false;
				}
				// The run animation is replayed every frame unless colisionenemy3.impacto is set.
				if (!colisionenemy3.impacto) {		
					animac.CrossFade ("run");
				}
				distancia = Vector3.Distance (transform.position, player.position);
				distanciaepi1 = Vector3.Distance (transform.position, epi1.position);
				distanciaepf1 = Vector3.Distance (transform.position, epf1.position);
				// Uses luchando from the previous frame, since it is set later in Update. Within 5
				// units of epf1, puntof takes over and the next test targets epi1 at once.
				if (distanciaepf1 > 5 && !luchando && puntoi) {
					nav.SetDestination (epf1.position);
				} else {
					puntoi = false;
					puntof = true;
				}
				// When luchando is true, both else branches run and leave puntoi true, so patrol
				// resumes toward epf1.
				if (distanciaepi1 > 5 && !luchando && puntof) {
					nav.SetDestination (epi1.position);
				} else {
					puntof = false;
					puntoi = true;
				}
				// More than 10 units away the enemy chases; from 4 to 10 it starts the aleja
				// pause; at 4 or less it patrols.
				if (!aleja && distancia > 4) {
					luchando = true;
					if (distancia > 10) {
						Vector3 targetDir = player.position - transform.position;
						Quaternion straightAR =  Quaternion.LookRotation (targetDir);
						// With velocidad 25, the Slerp factor reaches 1 at 25 fps or slower, and
						// the turn is then instant.
						transform.rotation = Quaternion.Slerp (transform.rotation,straightAR, velocidad * Time.deltaTime);
						nav.SetDestination (player.position);
						if (!poderb) {
							// Cast from one unit ahead of bala3. The effect then travels along the
							// facing captured in MoveVector.
							ppoder = Instantiate (spoder, transform.forward + new Vector3 (bala3.position.x, bala3.position.y, bala3.position.z), spoder.transform.rotation);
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
