/*
 * Moves an enemy toward the player with a NavMeshAgent at speed 1. When vida drops below zero or
 * perdio is set, it spawns Explosion2 and adds one to SimpleFastControlsDemo_Character.aliens.
 * Then it destroys itself.
 */
using UnityEngine;
public class moveenemy : MonoBehaviour {
	
	private Rigidbody playerRigidbody;
	public GameObject player2;
	public GameObject Explosion;
	public GameObject Explosion2;
	private GameObject pExplosion;
	private GameObject psla;
	private GameObject pspoder;
	public Animation animac; 
	public Transform player;
	private Vector3 movimiento;
	private float distancia;
	private CharacterController character;
	private NavMeshAgent nav;
	private Animator animacion;
	private bool AtacBool;
	private float tiempoataque;
	private bool lpoder;	
	private float tiempopoder;
	private float tiempogolpe;
	private EffectSettings effectSettings;
	/// <summary>
	/// perdio, caido, golpeado, life and vida are static. All instances of moveenemy share them,
	/// and each Start resets them.
	/// </summary>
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
	public static int life;
	public static float vida = 300;
	// Use this for initialization
	void Start () {
			animacion= GetComponent<Animator>();
			ataque1=false;
			tiempoataque1=0;
			tiemposla=0;
			bsla=false;
			tiempogolpeado=0;
			golpeado = false;
			// Overrides the field initializer of 300. The enemy therefore begins with 1.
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
		if (vida < 0.0f) {
			perdio = true;
		}
		if (perdio == true) {
				// Expl1 makes the explosion and alien count happen once. Destroy also runs in the
				// same frame.
				if (Expl1 == false) {
					pExplosion = Instantiate (Explosion2, new Vector3 (transform.position.x, transform.position.y + 1, transform.position.z), Explosion2.transform.rotation);
					Expl1 = true;
					SimpleFastControlsDemo_Character.aliens++;
				}
				Destroy (this.gameObject);
		} else {
			// The computed distancia is not read again inside this method.
			distancia = Vector3.Distance (transform.position, player.position);
				nav.speed=1;
				nav.SetDestination (player.position);
		}
}

}
