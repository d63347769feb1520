/*
 * Drives an enemy that patrols between epi1 and epf1, chases and shoots at the player, and returns
 * to a start point after being hit. It also drops a llave object when vida falls below 1. All
 * behavior pauses while SimpleFastControlsDemo_Character.adactivado is set.
 */
using UnityEngine;
public class moveenemy1 : MonoBehaviour {
	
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
	private float velocidad=25;
	public Transform bala1;
	public Transform epi1;
	public Transform epf1;
	private Vector3 movimiento;
	private float distancia;
	private float distanciaepi1;
	private float distanciaepf1;
	/// <summary>
	/// Static, so luchando, golpeado, golpeado2, cae, perdio and vida are shared by every
	/// moveenemy1. Code in other classes can set them to drive this one.
	/// </summary>
	public static bool luchando;
	public static bool golpeado2;
	public Animation animac; 
	private CharacterController character;
	private NavMeshAgent nav;
	private Animator animacion;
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
	private bool poderb;
	private bool puntoi;
	private bool puntof;
	public static bool cae;
	private float tiempocae;
	public Transform inicio;
	public Transform inicio2;
	private float tiempogolpeado2;
	private bool aleja;
	private float tiempoaleja;
	public static int life;
	public static float vida = 300;
	// Use this for initialization
	void Start () {
		tiempocae=0;
		cae=false;
		puntoi=true;
		luchando=false;
		animacion= GetComponent<Animator>();
		poderb=false;
			ataque1=false;
			tiempoataque1=0;
			tiemposla=0;
			bsla=false;
			tiempogolpeado=0;
			golpeado = false;
			// Starting at 1, vida < 1 in Update only holds once something else lowers it.
			vida = 1;
			caido = false;
			perdio = false;
			tiempoperdio=0;
			Expl1=false;
			AtacBool=false;
			playerRigidbody = GetComponent<Rigidbody>();
			tiempoataque=0;
			nav = GetComponent<NavMeshAgent>();
			character = GetComponent<CharacterController>();
			character.enabled=true;
			lpoder=false;
			tiempopoder=0;
	}
	
	void Update () {
		if (SimpleFastControlsDemo_Character.adactivado == false) {
			if (vida < 1) {
				if (bllave == false) {
					// The key spawns at bala1 offset by transform.forward, with the rotation of
					// the spoder prefab. bllave keeps it to one key per defeat.
					pllave = Instantiate (llave, transform.forward + new Vector3 (bala1.position.x, bala1.position.y, bala1.position.z), spoder.transform.rotation);
					bllave = true;
				}
			}
			if (bllave == true) {
				// While bllave is set the object sinks 10 units every frame. After 40 seconds vida
				// and perdio are reset and it is back at inicio, so it can act again.
				transform.position = new Vector3 (transform.position.x, transform.position.y - 10, transform.position.z);
				tiempogolpeado = tiempogolpeado + 1 * Time.deltaTime;
				if (tiempogolpeado > 40) {
					transform.position = inicio.position;
					vida = 1;
					tiempogolpeado = 0;
					bllave = false;
					perdio = false;
				}

			} else if (cae == true) {

				// golpeado sends the enemy back to inicio after half a second. golpeado2 does the
				// same with inicio2, so each flag has its own timer and start point.
				if (golpeado == true) {
				
					tiempogolpeado = tiempogolpeado + 1 * Time.deltaTime;
					if (tiempogolpeado > 0.5f) {
						animac.CrossFade ("idle");
						transform.position = inicio.position;
						tiempogolpeado = 0;
						golpeado = false;
					}
				}
				if (golpeado2 == true) {
					tiempogolpeado2 = tiempogolpeado2 + 1 * Time.deltaTime;
					if (tiempogolpeado2 > 0.5f) {
						animac.CrossFade ("idle");
						transform.position = inicio2.position;
						tiempogolpeado2 = 0;
						golpeado2 = false;
					}
				}
				// cae blocks patrol and attack for about one second, then the else branch takes
				// over again.
				tiempocae = tiempocae + 1 * Time.deltaTime;
				if (tiempocae > 1) {
					tiempocae = 0;
					cae = false;
				}
			} else {
				if (aleja == true) {
					tiempoaleja = tiempoaleja + 1 * Time.deltaTime;
					if (tiempoaleja > 0.5f) {
						tiempoaleja = 0;
						aleja = false;
					}
				}

				tiempopoder = tiempopoder + 1 * Time.deltaTime;
				// poderb allows one spoder shot until tiempopoder passes 2.5 s. Because the timer
				// runs continuously, shots come at most once per 2.5 s window.
				if (tiempopoder > 2.5) {
					tiempopoder = 0;
					poderb = false;
				}
				if (colisionenemy.impacto == false) {
					animac.CrossFade ("run");
				}
				distancia = Vector3.Distance (transform.position, player.position);
				distanciaepi1 = Vector3.Distance (transform.position, epi1.position);
				distanciaepf1 = Vector3.Distance (transform.position, epf1.position);
				// Patrol toggle: puntoi sends the agent to epf1 until within 5 units. Then puntof
				// sends it to epi1 until within 5 units, and so on. luchando comes from the
				// previous frame, so a chase frame also resets the toggle to head for epf1 again.
				if (distanciaepf1 > 5 && luchando == false && puntoi == true) {
					nav.speed = 250;
					nav.SetDestination (epf1.position);

				} else {
					puntoi = false;
					puntof = true;

				}


				if (distanciaepi1 > 5 && luchando == false && puntof == true) {
					nav.SetDestination (epi1.position);
				} else {
					puntof = false;	
					puntoi = true;

				}

				// Between 4 and 10 units, aleja is set and blocks this test for 0.5 s. Within 4
				// units luchando stays false, so in both cases the patrol resumes.
				if (aleja == false && distancia > 4) {
					luchando = true;

					if (distancia > 10) {
						Vector3 vectorDistance = player.position - transform.position;
						Quaternion lookAtRot = Quaternion.LookRotation (vectorDistance);//calculate the rotation
						// velocidad * deltaTime is the Slerp step. Example: at 60 frames per
						// second, 25/60 ≈ 0.42 of the remaining turn happens each frame.
						transform.rotation = Quaternion.Slerp (transform.rotation, lookAtRot, velocidad * Time.deltaTime);//rotate the robot
						nav.SetDestination (player.position);
						if (poderb == false) {
							ppoder = Instantiate (spoder, transform.forward + new Vector3 (bala1.position.x, bala1.position.y, bala1.position.z), spoder.transform.rotation);
							poderb = true;
							effectSettings = ppoder.GetComponent<EffectSettings> ();
							// Setting MoveVector to the enemy's facing makes the spawned effect
							// travel in the direction just turned toward the player.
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
