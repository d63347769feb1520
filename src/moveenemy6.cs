/*
 * Drives a simpler enemy that follows the player at a speed chosen by distance band. It casts an
 * spoder effect at most once per 2-second window. When the static vida falls below 0, it sets the
 * static perdio, spawns one Explosion2, adds one to SimpleFastControlsDemo_Character.aliens and
 * destroys its own game object. Unlike the other enemies, it has no pause check, patrol points or
 * respawn.
 */
using UnityEngine;
using OurMobile.UI;
using UnityEngine.SceneManagement;

public class moveenemy6 : MonoBehaviour{
	private Rigidbody playerRigidbody;
	public GameObject player2;
	public GameObject Explosion;
	public GameObject Explosion2;
	public GameObject spoder;
	private GameObject pExplosion;
	private GameObject psla;
	private GameObject ppoder;
	private GameObject pspoder;
	public Transform player;
	private Vector3 movimiento;
	private float distancia;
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
	public static float vida = 300f;

	// Use this for initialization
	void Start (){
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
		character.enabled = true;
		lpoder = false;
		tiempopoder = 0;
	}
	
	// Update is called once per frame
	void Update (){
	
		// The test is strictly below 0, so a vida of exactly 0 leaves the enemy alive.
		if (vida < 0) {
			perdio = true;
		}
		// perdio is static and never cleared in Update, so every active moveenemy6 takes this
		// branch on its next frame, each adding one to aliens. Start on a new instance sets it
		// back to false.
		if (perdio) {
			
			if (!Expl1) {
				pExplosion = Instantiate (Explosion2, new Vector3(transform.position.x, 2.5f, transform.position.z), Explosion2.transform.rotation);
				Expl1 = true;
				SimpleFastControlsDemo_Character.aliens++;
			}
			Destroy (gameObject);
		} else {
			
			//para el poder
			tiempopoder = tiempopoder + 1 * Time.deltaTime;
			// Reset every 2 seconds whether or not a cast happened.
			if (tiempopoder > 2) {
				tiempopoder = 0;
				poderb = false;
			}
			distancia = Vector3.Distance (transform.position, player.position);
			// A distance of exactly 15 or exactly 25 matches no band, so that frame changes
			// neither speed nor destination.
			if (distancia > 15 && distancia < 25) {
				nav.speed = 5f;
				nav.SetDestination (player.position);
				if (!poderb) {
					// The spawn point is 2 units above the enemy plus one unit along its facing.
					ppoder = Instantiate (spoder, transform.forward + new Vector3 (transform.position.x, transform.position.y + 2f, transform.position.z), spoder.transform.rotation);
					poderb = true;
					effectSettings = ppoder.GetComponent<EffectSettings> ();
					// Get the cast spell to the director
					effectSettings.MoveVector = transform.forward;
				}
			} else {
				if (distancia < 15) {
					nav.speed = 1f;
					nav.SetDestination (player.position);
					if (!poderb) {
						ppoder = Instantiate (spoder, transform.forward + new Vector3 (transform.position.x, transform.position.y + 2f, transform.position.z), spoder.transform.rotation);
						poderb = true;
						effectSettings = ppoder.GetComponent<EffectSettings> ();
						// Get the cast spell to the director
						effectSettings.MoveVector = transform.forward;
					}
				}
				if (distancia > 25) {
					// Beyond 25 units the destination still tracks the player, but speed 0 keeps
					// the agent from moving.
					nav.speed = 0f;
					nav.SetDestination (player.position);
				}
			}


		}
	}
}
