/*
 * Handles the enemy tied to bala4 and colisionenemy4, skipping its whole frame while
 * SimpleFastControlsDemo_Character.adactivado is true. Below 1 vida, it spawns one llave, sinks
 * and waits 40 seconds before returning to inicio with vida 1. A set cae runs timers that return
 * it to inicio or inicio2 when golpeado or golpeado2 is raised elsewhere. In normal play it
 * shuttles between epi1 and epf1 and, once the player is over 10 units away, follows and casts
 * spoder. The public static fields are shared by all moveenemy4 instances.
 */
using UnityEngine;
using OurMobile.UI;
using UnityEngine.SceneManagement;

public class moveenemy4 : MonoBehaviour{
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
	public Transform playerenemy4;
	public Transform bala4;
	public Transform playerenemy3;
	private float velocidad = 25f;
	public Transform epi1;
	public Transform epf1;
	private Vector3 movimiento;
	private float distancia;
	private float distanciaepi1;
	private float distanciaepf1;
	public static bool luchando;
	/// <summary>
	/// The 300 initializer is replaced by 1 in Start, so a drop below 1 triggers defeat.
	/// </summary>
	public static float vida = 300f;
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
	/// aleja gives a 0.5-second pause in the chase after the player gets within 10 units.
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
		// Requires a CharacterController on the same object.
		character.enabled = true;
		lpoder = false;
		tiempopoder = 0;
	}
	
	// Update is called once per frame
	void Update (){
		if (!SimpleFastControlsDemo_Character.adactivado) {

			//comprobar vida
			if (vida < 1 && !bllave) {
				// One unit ahead of bala4 along the enemy's facing, with spoder's rotation. bllave
				// prevents a second pickup until the respawn clears it.
				pllave = Instantiate (llave, transform.forward + new Vector3 (bala4.position.x, bala4.position.y, bala4.position.z), spoder.transform.rotation);
				bllave = true;
			}
			//para cuando lo atrape debe desaparecer
			if (bllave) {
				// Moves down 10 units each frame, independent of frame time.
				transform.position = new Vector3 (transform.position.x, transform.position.y-10, transform.position.z);
				tiempogolpeado = tiempogolpeado + 1 * Time.deltaTime;
				// After 40 accumulated seconds the enemy returns to inicio with vida 1. Clearing
				// bllave lets a later defeat drop another llave.
				if (tiempogolpeado > 40) {
					transform.position = inicio.position;
					vida = 1f;
					tiempogolpeado = 0;
					bllave = false;
					perdio = false;
				}
			}else if(cae){//para el cuaando mata al jugador
				// Shares tiempogolpeado with the hidden wait; only one of the branches runs per
				// frame.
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

				// One second after cae is raised, normal behaviour resumes even if a golpeado
				// timer is still running.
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
				// Counts independently of casts. For example, casting at 2.0 s then resetting at
				// 2.5 s allows the next cast 0.5 s later.
				if (tiempopoder > 2.5f) {
					tiempopoder = 0;
					poderb = false;
				}
				if (!colisionenemy4.impacto) {		
					animac.CrossFade ("run");
				}
				distancia = Vector3.Distance (transform.position, player.position);
				distanciaepi1 = Vector3.Distance (transform.position, epi1.position);
				distanciaepf1 = Vector3.Distance (transform.position, epf1.position);
				// luchando here is the value from the previous frame or another instance. Arriving
				// within 5 units of epf1 flips to puntof, and the second test sets epi1 as
				// destination in the same frame.
				if (distanciaepf1 > 5 && !luchando && puntoi) {
					nav.SetDestination (epf1.position);
				} else {
					puntoi = false;
					puntof = true;
				}
				// Reaching epi1, or any frame with luchando true, leaves puntoi true, so the next
				// leg heads for epf1.
				if (distanciaepi1 > 5 && !luchando && puntof) {
					nav.SetDestination (epi1.position);
				} else {
					puntof = false;
					puntoi = true;
				}
				// Chase only beyond 10 units; 4 to 10 triggers aleja; 4 or less is patrol.
				if (!aleja && distancia > 4) {
					luchando = true;
					if (distancia > 10) {
						Vector3 targetDir = player.position - transform.position;
						Quaternion straightAR =  Quaternion.LookRotation (targetDir);
						// Slerp's factor is clamped at 1, so below 25 fps the enemy faces the
						// player at once.
						transform.rotation = Quaternion.Slerp (transform.rotation,straightAR, velocidad * Time.deltaTime);
						nav.SetDestination (player.position);
						if (!poderb) {
							// Cast from one unit ahead of bala4, moving along the current facing.
							ppoder = Instantiate (spoder, transform.forward + new Vector3 (bala4.position.x, bala4.position.y, bala4.position.z), spoder.transform.rotation);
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
