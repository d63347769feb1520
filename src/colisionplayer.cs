/*
 * Handles the player's collisions. Hits from named enemies and projectiles lower the shared life
 * value on SimpleFastControlsDemo_Character. When life drops below zero, the code plays the death
 * animation, records the defeat, resets life to 1.0 and, for some sources, shows the pane image
 * and the extra-life buttons. Update runs two timers of about one second that block repeated hits.
 * OnGUI draws the buttons whenever SimpleFastControlsDemo_Character.adactivado is set. Collisions
 * with other named objects set static flags on other classes for winning, picking up the key and
 * switching weapons. Every test compares the exact GameObject name, so an object with any other
 * name has no effect.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class colisionplayer : MonoBehaviour {

	/// <summary>
	/// Seconds since golpeado was set; Update clears golpeado once this passes 1.
	/// </summary>
	private float tiempogolpeado;
	public GameObject explosion;
	private GameObject pexplosion;
	public Animation animac;
	/// <summary>
	/// True for about one second after a fatal hit. While it is set, every damage branch is
	/// skipped.
	/// </summary>
	private bool golpeado;
	/// <summary>
	/// Alternates between 0 and 1 on each fatal hit. It picks whether
	/// SimpleFastControlsDemo_Character.golpeado or golpeado2 is raised, so successive deaths
	/// toggle between the two.
	/// </summary>
	private int posi;
	/// <summary>
	/// True for about one second after any damaging hit. Most branches test it, so a projectile
	/// that keeps touching cannot deal damage every frame.
	/// </summary>
	private bool impacto;
	private float tiempoimpacto;
	public Image pane;
	/// <summary>
	/// Built once in Start and rebuilt on a fatal hit while adactivado is false. OnGUI calls
	/// mostrar on whichever instance is current.
	/// </summary>
	private interistitial2 adinter;
	private float vida = 300;
	/// <summary>
	/// Creates the ad object up front and calls crear on it, so the "Obtener Vida" button has an
	/// instance to show even before any fatal hit.
	/// </summary>
	void Start () {
		adinter = new interistitial2 ();
		adinter.crear ();
		tiempogolpeado = 0;
	}
	/// <summary>
	/// Both timers add Time.deltaTime and clear their flag once the total passes 1. Example: at 60
	/// frames per second, impacto lasts 61 frames (about 1.017 s) before it resets to false.
	/// </summary>
	void Update () {
		if (impacto) {
			tiempoimpacto = tiempoimpacto + 1 * Time.deltaTime;
			if (tiempoimpacto > 1) {
				tiempoimpacto = 0;
				impacto = false;
			}
		}
		if(golpeado){
			tiempogolpeado=tiempogolpeado+1*Time.deltaTime;
			if (tiempogolpeado > 1) {
				tiempogolpeado = 0;
				golpeado = false;
			}
		}
}
	/// <summary>
	/// Each if is tested separately, not as else-if. The damage branches all require golpeado to be
	/// false, and the first fatal branch to run sets it. So at most one death can be handled per
	/// call.
	/// </summary>
	void OnCollisionEnter(Collision collision){
		// Name ends in "(Clone)", so this matches instantiated projectiles; prefab instances keep
		// that suffix unless renamed.
		if (collision.gameObject.name == "ElectricBeam(Clone)" &&  golpeado == false && impacto == false) {
			pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y+1, transform.position.z), explosion.transform.rotation);
			// Life starts each round at 1.0 (reset below). With 0.08 per hit and one hit per
			// second, 12 hits leave about 0.04, and the 13th takes it to about -0.04, which
			// triggers the death branch.
			SimpleFastControlsDemo_Character.life = SimpleFastControlsDemo_Character.life - 0.08f;
			impacto = true;

			// Strictly below zero: a life of exactly 0.0 still survives the hit.
			if (SimpleFastControlsDemo_Character.life < 0.0f) {
				SimpleFastControlsDemo_Character.machine++;
				SimpleFastControlsDemo_Character.perdio = true;
				// adactivado guards the ad object so it is created only once per defeat. It also
				// makes OnGUI show the panel until "Jugar" clears it.
				if (SimpleFastControlsDemo_Character.adactivado == false) {
					adinter = new interistitial2 ();
					adinter.crear ();
					SimpleFastControlsDemo_Character.adactivado = true;
				}
				pane.enabled = true;
				game.cadena = " CFB killer -> Player";

				// The second if fails after this one runs because golpeado is now true. One fatal
				// hit therefore flips posi only once. Example: posi 0 raises golpeado and becomes
				// 1. The next death raises golpeado2 and returns to 0.
				if (posi == 0 && golpeado == false) {
					SimpleFastControlsDemo_Character.golpeado = true;
					posi = 1;
					golpeado = true;
				}
				if (posi == 1 && golpeado == false) {
					SimpleFastControlsDemo_Character.golpeado2 = true;
					posi = 0;
					golpeado = true;
				}
				animac ["deat"].speed = 3;
				animac.CrossFade ("deat");
				// Restoring life to 1.0 right away starts the next life within the same collision.
				SimpleFastControlsDemo_Character.life = 1.0f;
			}
	}
	// Unlike the projectile branches, this one and the other enemy-body branches do not touch
	// adactivado or pane. A fatal hit here counts the death but shows no extra-life buttons.
	if (collision.gameObject.name == "CFB" &&  golpeado == false && impacto == false) {
		pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y+1, transform.position.z), explosion.transform.rotation);
			SimpleFastControlsDemo_Character.life = SimpleFastControlsDemo_Character.life - 0.08f;
			impacto = true;
			if (SimpleFastControlsDemo_Character.life < 0.0f) {
				SimpleFastControlsDemo_Character.machine++;
				SimpleFastControlsDemo_Character.perdio = true;
				game.cadena = " CFB killer -> Player";
				animac ["deat"].speed = 3;
				animac.CrossFade ("deat");
				if (posi == 0 && golpeado == false) {
					SimpleFastControlsDemo_Character.golpeado = true;
					posi = 1;
					golpeado = true;
				}
				if (posi == 1 && golpeado == false) {
					SimpleFastControlsDemo_Character.golpeado2 = true;
					posi = 0;
					golpeado = true;
				}
				SimpleFastControlsDemo_Character.life = 1.0f;
			}
	}
	if (collision.gameObject.name == "FireBeamMobile(Clone)" &&  golpeado == false && impacto == false) {
		pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y+1, transform.position.z), explosion.transform.rotation);
			SimpleFastControlsDemo_Character.life = SimpleFastControlsDemo_Character.life - 0.08f;
			impacto = true;
			if (SimpleFastControlsDemo_Character.life < 0.0f) {
				SimpleFastControlsDemo_Character.machine++;
				SimpleFastControlsDemo_Character.perdio = true;
				if (SimpleFastControlsDemo_Character.adactivado == false) {
				    adinter = new interistitial2 ();
				    adinter.crear ();
				    SimpleFastControlsDemo_Character.adactivado = true;
				}
			    pane.enabled = true;
				game.cadena = " CLOWN killer -> Player";
				animac ["deat"].speed = 3;
				animac.CrossFade ("deat");
				if (posi == 0 && golpeado == false) {
					SimpleFastControlsDemo_Character.golpeado = true;
					posi = 1;
					golpeado = true;
				}
				if (posi == 1 && golpeado == false) {
					SimpleFastControlsDemo_Character.golpeado2 = true;
					posi = 0;
					golpeado = true;
				}
				SimpleFastControlsDemo_Character.life = 1.0f;
			}
	}
	if (collision.gameObject.name == "Sniper" &&  golpeado == false && impacto == false) {
		pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y+1, transform.position.z), explosion.transform.rotation);
			SimpleFastControlsDemo_Character.life = SimpleFastControlsDemo_Character.life - 0.08f;
			impacto = true;
			if (SimpleFastControlsDemo_Character.life < 0.0f) {
				SimpleFastControlsDemo_Character.machine++;
				SimpleFastControlsDemo_Character.perdio = true;
				game.cadena = " CLOWN killer -> Player";
				animac ["deat"].speed = 3;
				animac.CrossFade ("deat");
				if (posi == 0 && golpeado == false) {
					SimpleFastControlsDemo_Character.golpeado = true;
					posi = 1;
					golpeado = true;
				}
				if (posi == 1 && golpeado == false) {
					SimpleFastControlsDemo_Character.golpeado2 = true;
					posi = 0;
					golpeado = true;
				}
				SimpleFastControlsDemo_Character.life = 1.0f;
			}
	}
	if (collision.gameObject.name == "FlamingBoltMobile(Clone)" &&  golpeado == false && impacto == false) {
		pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y+1, transform.position.z), explosion.transform.rotation);
			SimpleFastControlsDemo_Character.life = SimpleFastControlsDemo_Character.life - 0.08f;
			impacto = true;
			if (SimpleFastControlsDemo_Character.life < 0.0f) {
				SimpleFastControlsDemo_Character.machine++;
				SimpleFastControlsDemo_Character.perdio = true;
				if (SimpleFastControlsDemo_Character.adactivado == false) {
				    adinter = new interistitial2 ();
				    adinter.crear ();
				    SimpleFastControlsDemo_Character.adactivado = true;
				}
			pane.enabled = true;
				game.cadena = " DYZ killer -> Player";
				animac ["deat"].speed = 3;
				animac.CrossFade ("deat");
				if (posi == 0 && golpeado == false) {
					SimpleFastControlsDemo_Character.golpeado = true;
					posi = 1;
					golpeado = true;
				}
				if (posi == 1 && golpeado == false) {
					SimpleFastControlsDemo_Character.golpeado2 = true;
					posi = 0;
					golpeado = true;
				}
				SimpleFastControlsDemo_Character.life = 1.0f;
			}
	}
	// This test checks only golpeado, not impacto. Touching this object can deal damage again
	// before the one-second impacto window ends.
	if (collision.gameObject.name == "DYZ" && golpeado == false) {
		pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y+1, transform.position.z), explosion.transform.rotation);
			SimpleFastControlsDemo_Character.life = SimpleFastControlsDemo_Character.life - 0.08f;
			impacto = true;
			if (SimpleFastControlsDemo_Character.life < 0.0f) {
				SimpleFastControlsDemo_Character.machine++;
				SimpleFastControlsDemo_Character.perdio = true;
				game.cadena = " DYZ killer -> Player";
				animac ["deat"].speed = 3;
				animac.CrossFade ("deat");
				if (posi == 0 && golpeado == false) {
					SimpleFastControlsDemo_Character.golpeado = true;
					posi = 1;
					golpeado = true;
				}
				if (posi == 1 && golpeado == false) {
					SimpleFastControlsDemo_Character.golpeado2 = true;
					posi = 0;
					golpeado = true;
				}
				SimpleFastControlsDemo_Character.life = 1.0f;
			}
	}
	// This branch never sets perdio, unlike the fatal paths for the other projectiles. Only the
	// ad, pane and death animation follow.
	if (collision.gameObject.name == "WhirlingShot(Clone)" &&  golpeado == false && impacto == false) {
		pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y+1, transform.position.z), explosion.transform.rotation);
			SimpleFastControlsDemo_Character.life = SimpleFastControlsDemo_Character.life - 0.08f;
			impacto = true;
			if (SimpleFastControlsDemo_Character.life < 0.0f) {
				SimpleFastControlsDemo_Character.machine++;
				if (SimpleFastControlsDemo_Character.adactivado == false) {
				    adinter = new interistitial2 ();
				    adinter.crear ();
				    SimpleFastControlsDemo_Character.adactivado = true;
				}
			pane.enabled = true;
				game.cadena = " COOK killer -> Player";
				animac ["deat"].speed = 3;
				animac.CrossFade ("deat");
				if (posi == 0 && golpeado == false) {
					SimpleFastControlsDemo_Character.golpeado = true;
					posi = 1;
					golpeado = true;
				}
				if (posi == 1 && golpeado == false) {
					SimpleFastControlsDemo_Character.golpeado2 = true;
					posi = 0;
					golpeado = true;
				}
				SimpleFastControlsDemo_Character.life = 1.0f;
			}
	}
	if (collision.gameObject.name == "Rocket1Mobile(Clone)" &&  golpeado == false && impacto == false) {
		pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y+1, transform.position.z), explosion.transform.rotation);
			// Deals 0.8, ten times the usual damage. From 1.0 the first hit leaves 0.2 and the
			// second reaches -0.6, so two hits kill.
			SimpleFastControlsDemo_Character.life = SimpleFastControlsDemo_Character.life - 0.8f;
			impacto = true;
			if (SimpleFastControlsDemo_Character.life < 0.0f) {
				SimpleFastControlsDemo_Character.machine++;
				if (SimpleFastControlsDemo_Character.adactivado == false) {
				    adinter = new interistitial2 ();
				    adinter.crear ();
				    SimpleFastControlsDemo_Character.adactivado = true;
				}
			pane.enabled = true;
				game.cadena = " Robot killer -> Player";
				animac ["deat"].speed = 3;
				animac.CrossFade ("deat");
				if (posi == 0 && golpeado == false) {
					SimpleFastControlsDemo_Character.golpeado = true;
					posi = 1;
					golpeado = true;
				}
				if (posi == 1 && golpeado == false) {
					SimpleFastControlsDemo_Character.golpeado2 = true;
					posi = 0;
					golpeado = true;
				}
				SimpleFastControlsDemo_Character.life = 1.0f;
			}
	}
	// Like the DYZ branch, this skips the impacto check and does not set perdio or show the pane.
	if (collision.gameObject.name == "Cook" && golpeado == false) {
		pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y+1, transform.position.z), explosion.transform.rotation);
			SimpleFastControlsDemo_Character.life = SimpleFastControlsDemo_Character.life - 0.08f;
			impacto = true;
			if (SimpleFastControlsDemo_Character.life < 0.0f) {
				SimpleFastControlsDemo_Character.machine++;
				game.cadena = " COOK killer -> Player";
				animac ["deat"].speed = 3;
				animac.CrossFade ("deat");
				if (posi == 0 && golpeado == false) {
					SimpleFastControlsDemo_Character.golpeado = true;
					posi = 1;
					golpeado = true;
				}
				if (posi == 1 && golpeado == false) {
					SimpleFastControlsDemo_Character.golpeado2 = true;
					posi = 0;
					golpeado = true;
				}
				SimpleFastControlsDemo_Character.life = 1.0f;
			}
	}
	if (collision.gameObject.name == "GreenTrail(Clone)" &&  golpeado == false && impacto == false) {
		pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y+1, transform.position.z), explosion.transform.rotation);
			SimpleFastControlsDemo_Character.life = SimpleFastControlsDemo_Character.life - 0.08f;
			impacto = true;
			if (SimpleFastControlsDemo_Character.life < 0.0f) {
				SimpleFastControlsDemo_Character.machine++;
				SimpleFastControlsDemo_Character.perdio = true;
				if (SimpleFastControlsDemo_Character.adactivado == false) {
				    adinter = new interistitial2 ();
				    adinter.crear ();
				    SimpleFastControlsDemo_Character.adactivado = true;
				}
			    pane.enabled = true;
				game.cadena = " CANDY killer -> Player";
				animac ["deat"].speed = 3;
				animac.CrossFade ("deat");
				if (posi == 0 && golpeado == false) {
					SimpleFastControlsDemo_Character.golpeado = true;
					posi = 1;
					golpeado = true;
				}
				if (posi == 1 && golpeado == false) {
					SimpleFastControlsDemo_Character.golpeado2 = true;
					posi = 0;
					golpeado = true;
				}
				SimpleFastControlsDemo_Character.life = 1.0f;
			}
	}


	// Contact with this object is fatal at once. It sets perdio and plays the death animation
	// without reducing life or resetting it, and does not show the pane.
	if (collision.gameObject.name == "spine1_loResSpine1" && golpeado == false) {
		SimpleFastControlsDemo_Character.perdio = true;
		animac ["deat"].speed = 3;
		animac.CrossFade ("deat");
				if (posi == 0 && golpeado == false) {
					SimpleFastControlsDemo_Character.golpeado = true;
					posi = 1;
					golpeado = true;
				}
				if (posi == 1 && golpeado == false) {
					SimpleFastControlsDemo_Character.golpeado2 = true;
					posi = 0;
					golpeado = true;
				}
		pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y+1, transform.position.z), explosion.transform.rotation);
	}
	// Touching this object only sets the win flag. It ignores golpeado and impacto.
	if (collision.gameObject.name == "humanos") {
		SimpleFastControlsDemo_Character.gano = true;
	}

	// The key pickup flag lives on colisionllave; the key object itself is not destroyed here.
	if (collision.gameObject.name == "llave(Clone)") {
		colisionllave.llave=true;
	}

	// Each weapon pickup sets SimpleFastControlsDemo_Character.Arma to its slot number, 0 to 5. It
	// also raises destruir on that weapon's own class.
	if (collision.gameObject.name == "electricgun") {
		SimpleFastControlsDemo_Character.Arma=1;
		gunelectric.destruir = true;
	}
	if (collision.gameObject.name == "azulgun") {
		SimpleFastControlsDemo_Character.Arma=2;
		gunazul.destruir = true;
	}
	if (collision.gameObject.name == "amarillagun") {
		SimpleFastControlsDemo_Character.Arma=3;
		gunamarilla.destruir = true;
	}
	if (collision.gameObject.name == "Pistol") {
		SimpleFastControlsDemo_Character.Arma=4;
		gunceleste.destruir = true;
	}
	if (collision.gameObject.name == "hellwailer") {
		SimpleFastControlsDemo_Character.Arma=5;
		gunverde.destruir = true;
	}
	if (collision.gameObject.name == "bozoca") {
		SimpleFastControlsDemo_Character.Arma=0;
		bazocadestruir.destruir = true;
	}
	

	}
	/// <summary>
	/// Runs every GUI event. While adactivado is set, it shows the message, the ad button and the
	/// exit button. The "Jugar" button appears only after the ad button has been pressed.
	/// </summary>
	void OnGUI(){
		GUIStyle estilo= new GUIStyle();
		estilo.fontSize=30;
		estilo.normal.textColor=Color.yellow;
		GUI.contentColor=Color.yellow;
		if (SimpleFastControlsDemo_Character.adactivado == true) {
		    GUI.Label (new Rect (100,20, 500, 20), "Oh!!! Parece que te han derrotado obten una vida Extra para continuar jugando...",estilo);
		}
		GUI.contentColor=Color.cyan;
		if (SimpleFastControlsDemo_Character.adactivado == true) {
			// Pressing this shows the ad through mostrar and sets adactivado2, which reveals the
			// "Jugar" button.
			if (GUI.Button (new Rect (Screen.width/10, Screen.height/5, 200, 100), "Obtener Vida")) {
				adinter.mostrar ();
				SimpleFastControlsDemo_Character.adactivado2 = true;
			}
		}

		if (SimpleFastControlsDemo_Character.adactivado == true) {
			// Loads the scene at build index 0 and leaves the current game.
			if (GUI.Button (new Rect (Screen.width/10, Screen.height/5+300, 200, 100), "Salir del juego")) {
				SceneManager.LoadScene (0);
			}
		}

		if (SimpleFastControlsDemo_Character.adactivado2 == true) {
			// Hides the pane and clears both ad flags, which removes all three buttons from the
			// next OnGUI pass. It also resets bomb to 5.
			if (GUI.Button (new Rect (Screen.width/10, Screen.height/5+150, 200, 100), "Jugar")) {
				pane.enabled = false;
				SimpleFastControlsDemo_Character.adactivado = false;
				SimpleFastControlsDemo_Character.adactivado2 = false;
				SimpleFastControlsDemo_Character.bomb=5;
			}
		}
}
}
