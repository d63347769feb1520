/*
 * Controls the enemy linked to bala5 and colisionenemy5 with the shared patrol-enemy loop, idle
 * while SimpleFastControlsDemo_Character.adactivado is true. A defeat below 1 vida drops one
 * llave, hides the enemy by sinking it and respawns it at inicio after 40 seconds. The static cae
 * opens a timed phase in which golpeado or golpeado2 return it to inicio or inicio2. Otherwise it
 * patrols epi1 and epf1 and, while the player is farther than 10 units, follows and casts spoder
 * at most once per 2.5-second window.
 */
using UnityEngine;
using OurMobile.UI;
using UnityEngine.SceneManagement;

public class moveenemy5 : MonoBehaviour{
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
	private bool cae2;
	private float tiempocae;
	public static bool golpeado2;
	private float tiempogolpeado2;
	public Transform inicio;
	public Transform inicio2;
	/// <summary>
	/// When set, the chase is paused for 0.5 seconds so the enemy can return to patrol.
	/// </summary>
	private bool aleja;
	private float tiempoaleja;
	public Transform bala5;
	/// <summary>
	/// One value for all moveenemy5 instances. Start sets it to 1, so the first drop below 1
	/// defeats the enemy.
	/// </summary>
	public static float vida = 300f;

	// Use this for initialization
	void Start (){
		cae = false;
		cae2 = false;
		tiempocae = 0;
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
		// A CharacterController must be attached, because enabled is set without a null check.
		character.enabled = true;
		lpoder = false;
		tiempopoder = 0;
	}
	
	// Update is called once per frame
	void Update (){
		if (!SimpleFastControlsDemo_Character.adactivado) {

			//comprobar vida
			if (vida < 1 && !bllave) {
				// The sum places the pickup one unit in front of bala5 along the enemy's facing.
				// The rotation comes from spoder.
				pllave = Instantiate (llave, transform.forward + new Vector3 (bala5.position.x, bala5.position.y, bala5.position.z), spoder.transform.rotation);
				bllave = true;
			}
			//para cuando lo atrape debe desaparecer
			if (bllave) {
				// 10 units per frame rather than per second, so the enemy drops far below the
				// level while it waits.
				transform.position = new Vector3 (transform.position.x, transform.position.y-10, transform.position.z);
				tiempogolpeado = tiempogolpeado + 1 * Time.deltaTime;
				// Revives after 40 s with vida 1, back at inicio.
				if (tiempogolpeado > 40) {
					transform.position = inicio.position;
					vida = 1f;
					tiempogolpeado = 0;
					bllave = false;
					perdio = false;
				}
			}else if(cae){//para el cuaando mata al jugador
				// Each flag is cleared 0.5 seconds after being seen, once the enemy has snapped to
				// inicio or inicio2. golpeado reuses the hidden-wait timer.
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

				// After one second cae clears, and the next frame runs patrol and chase.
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
				// The window is not tied to casts, so the gap between two casts can be anything
				// from one frame to 2.5 seconds.
				if (tiempopoder > 2.5f) {
					tiempopoder = 0;
					poderb = false;
				}
				if (!colisionenemy5.impacto) {		
					animac.CrossFade ("run");
				}
				distancia = Vector3.Distance (transform.position, player.position);
				distanciaepi1 = Vector3.Distance (transform.position, epi1.position);
				distanciaepf1 = Vector3.Distance (transform.position, epf1.position);
				// Compares against luchando from the previous frame, because the chase block sets
				// it later. When within 5 units of epf1, the other leg starts in the same frame.
				if (distanciaepf1 > 5 && !luchando && puntoi) {
					nav.SetDestination (epf1.position);
				} else {
					puntoi = false;
					puntof = true;
				}
				// If luchando was true, both else branches run and leave puntoi true.
				if (distanciaepi1 > 5 && !luchando && puntof) {
					nav.SetDestination (epi1.position);
				} else {
					puntof = false;
					puntoi = true;
				}
				// Beyond 10 units the enemy chases and casts; 4 to 10 starts the aleja pause; 4 or
				// less keeps patrolling.
				if (!aleja && distancia > 4) {
					luchando = true;
					if (distancia > 10) {
						Vector3 targetDir = player.position - transform.position;
						Quaternion straightAR =  Quaternion.LookRotation (targetDir);
						// At 60 fps about 42 % of the remaining turn happens each frame; at 25 fps
						// or less the clamped factor makes it instant.
						transform.rotation = Quaternion.Slerp (transform.rotation,straightAR, velocidad * Time.deltaTime);
						nav.SetDestination (player.position);
						if (!poderb) {
							// Spawned one unit ahead of bala5; MoveVector keeps the facing at cast
							// time.
							ppoder = Instantiate (spoder, transform.forward + new Vector3 (bala5.position.x, bala5.position.y, bala5.position.z), spoder.transform.rotation);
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
