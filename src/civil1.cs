/*
 * Frees a civilian and leads it to the helicopter. When the player first comes within 2 units, the
 * civilian opens the cage by clearing the static carcel.activado flag and adds one to
 * game.playersc. From then on its NavMeshAgent runs it toward the helicopter until it is within 4
 * units, where it stops and idles. Start resets the static flags that other scripts share, and
 * Update picks a block each frame from the instance flag activado, which this code only ever turns
 * from false to true.
 */
using UnityEngine;

public class civil1 : MonoBehaviour {

	public static float vida=300;
	public Animation animac;
	public Transform player;
	public Transform elicoptero;
	public Transform epi1;
	public Transform epf1;
	private Vector3 movimiento;
	private float velocidad=25f;
	private float distancia;
	float distancia2;
	Rigidbody playerRigidbody ;
	public static bool luchando=false;
	public static bool golpeado2=false;
	private CharacterController character;
	NavMeshAgent nav;
	bool AtacBool;
	float tiempoataque=0;
	bool lpoder=false;
	float tiempopoder=0;
	float tiempogolpe;
	public static bool perdio;
	bool Expl1;
	float tiempoperdio;
	public static bool caido=false;
	public static bool golpeado = false;
	float tiempogolpeado=0;
	bool bsla=false;
	float tiemposla=0;
	bool ataque1=false;
	float tiempoataque1=0;
	Animator animacion;
	private EffectSettings effectSettings;
	bool poderb=false;
	bool puntoi;
	bool puntof;
	public static bool cae;
	float tiempocae;
	public Transform inicio;
	public Transform inicio2;
	float tiempogolpeado2=0;
	bool aleja;
	float tiempoaleja;
	// Use this for initialization
	public static int life;
	bool activado;
	void Start () {
		tiempocae = 0;
		cae = false;
		puntoi = true;
		luchando = false;
		animacion = GetComponent<Animator> ();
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
		playerRigidbody = GetComponent<Rigidbody> ();
		tiempoataque = 0;
		nav = GetComponent<NavMeshAgent> ();
		character = GetComponent<CharacterController> ();
		character.enabled = true;
		lpoder = false;
		tiempopoder = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// Both distances are measured again every frame, so the blocks below respond to the
		// current positions of the player and the helicopter.
		distancia = Vector3.Distance (transform.position, player.position);
		distancia2 = Vector3.Distance (transform.position, elicoptero.position);
	

	
	
		// activado is not set in Start, so it begins false, and this block runs at most once per
		// instance. That keeps game.playersc from counting the same civilian twice.
		if (distancia < 2f && activado==false ) {
			Vector3 relativePos = player.position - transform.position;
			Quaternion rotation = Quaternion.LookRotation (relativePos);
			// Slerp clamps its factor to 1. With velocidad 25 at 60 frames per second the factor
			// is about 0.42, so the civilian turns most of the way within a few frames.
			transform.rotation = Quaternion.Slerp (transform.rotation, rotation, velocidad * Time.deltaTime);
			nav.SetDestination (player.position);
			activado = true;
			// carcel.Update destroys its cage object once this static flag is false, so freeing
			// one civilian opens every cage still in the scene.
			carcel.activado = false;
			game.playersc++;


		}

		// Because activado has just turned true, this block runs in the same frame as the one
		// above. It replaces the player destination with the helicopter at once whenever the
		// helicopter is more than 4 units away.
		if (distancia2 > 4f && activado == true) {
			Vector3 relativePos = elicoptero.position - transform.position;
			Quaternion rotation = Quaternion.LookRotation (relativePos);
			transform.rotation = Quaternion.Slerp (transform.rotation, rotation, velocidad * Time.deltaTime);

			nav.speed=5f;
			nav.SetDestination (elicoptero.position);
			animac.CrossFade ("run_00");
		}

		// When the distance is exactly 4, neither this block nor the one above runs, so speed and
		// animation stay as they were.
		if (distancia2 < 4f && activado == true) {
			Vector3 relativePos = elicoptero.position - transform.position;
			Quaternion rotation = Quaternion.LookRotation (relativePos);
			transform.rotation = Quaternion.Slerp (transform.rotation, rotation, velocidad * Time.deltaTime);

			nav.speed=0f;
			animac.CrossFade ("idle_11");
		}

	}
}
