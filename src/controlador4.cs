/*
 * Runs the player's fighter in a one-on-one fight. Each frame, Update advances the action timers,
 * reads six on-screen buttons, walks the fighter toward the opponent and spawns effect prefabs,
 * while OnCollisionEnter takes health when named parts of the opponent touch it. Health (vida) and
 * energy (poder) are mirrored into barravida4's static fields, so every change is applied to both.
 * State is shared through static fields: enemy4.perdio ends the round, enemy4.pespecial delivers
 * the opponent's special, and game4.xe and game4.xw hold the two fighters' x positions. Start
 * resets all of this for each round.
 */
using FastControls;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class controlador4 : MonoBehaviour
{

	/// <summary>
	/// Awake looks up the six buttons through this renderer only when it is assigned.
	/// </summary>
	public FastControlsRenderer fastControlsRenderer;
	private Vector2 PosicionInicial;
	[SerializeField]
	private float SwipMinY;
	[SerializeField]
	private float SwipMinX;
	/// <summary>
	/// Plays clips by name: Idle, Run, Attack1 to Attack4, Kick, Hit, Recover, Win and Death.
	/// </summary>
	public Animation anim;


	/// <summary>
	/// Only one of the three cameras is switched on at a time in this code: camara2 is the normal
	/// view and camera3 the special-attack view, while camara1 is only ever switched off.
	/// </summary>
	public GameObject camara1;
	public GameObject camara2;
	public GameObject camera3;
	/// <summary>
	/// Prefabs for sounds and effects; each matching p-prefixed field below holds the spawned copy
	/// so a timer can destroy it later.
	/// </summary>
	public GameObject sespada;
	public GameObject spuño;
	public GameObject spatada;
	public GameObject spoder;
	public GameObject spoder2;
	public GameObject ecubriendo;
	public GameObject scaido;
	public GameObject sla;
	public GameObject spoder3;
	public GameObject sla2;
	private GameObject psespada;
	private GameObject pspuño;
	private GameObject pspatada;
	private GameObject pspoder;
	private GameObject pspoder2;
	private GameObject pecubriendo;
	private GameObject pcaido;
	private GameObject psla;
	private GameObject pspoder3;
	private GameObject psla2;
	/// <summary>
	/// Health, which starts at 300; barravida4.vida must change by the same amounts.
	/// </summary>
	private float vida = 300f;
	private bool ataque;
	/// <summary>
	/// Energy, capped at 256 by the regeneration step and mirrored in barravida4.vida3.
	/// </summary>
	private float poder = 256f;
	private float tiempoataque;
	private int golpe = 1;
	/// <summary>
	/// Set to the fighter's x position at the start of each active frame; it is public static so
	/// other scripts can read it.
	/// </summary>
	public static float x=0;
	public static float y;
	public static float z;
	private int palomita;
	public GameObject Sangrepokita;
	public GameObject Sangremucha;
	public GameObject Sangremaso;
	private GameObject pSangrepokita;
	private GameObject pSangreMucha;
	private GameObject psangremaso;
	private bool golpeado;
	private float tiempogolpeado;
	private float tiempocaido;
	private bool caido;
	private bool corriendo;
	private bool cubriendo;
	private bool cubrido;
	private float tiemposonidos;
	private bool bsespada;
	private bool bspuño;
	private bool bpspatada;
	private float tiempopoder;
	private float tiempoperder;
	/// <summary>
	/// Set once health reaches 0, while Death plays.
	/// </summary>
	public static bool perdio;
	/// <summary>
	/// Raised when the special's projectiles spawn; only Start clears it here, and while it is true
	/// button A cannot start another special.
	/// </summary>
	public static bool pespecial;
	private bool slah;
	private bool slah2;
	private float tiempogolpe;
	private float tiempogolpe2;
	private bool ataque2;
	private bool ataque3;
	private bool ataque4;
	private float tiempoa1;
	private float tiempoa2;
	private float tiempoa3;
	private float tiempoa4;
	private bool sl;
	private bool sl2;
	private bool bmover;
	private float tiempomover;
	private bool sncaido;

	/// <summary>
	/// True from the moment button A starts the special until the special's 2.1-second timer ends.
	/// </summary>
	public static bool iespecial;
	FastControls.Button mButtonA;
	FastControls.Button mButtonB;
	FastControls.Button mButtonC;
	FastControls.Button mButtonD;
	FastControls.Button mButtonE;
	FastControls.Button mButtonF;
	private bool ps2;
	private float tiempocubrio;

	private bool ganado;


	private bool poderlanzado;

	/// <summary>
	/// Buttons are fetched here so they exist before the first Update reads them.
	/// </summary>
	void Awake()
	{
		if (fastControlsRenderer != null)
		{
			mButtonA = fastControlsRenderer.GetButtonByName("ButtonA");
			mButtonB = fastControlsRenderer.GetButtonByName("ButtonB");
			mButtonC = fastControlsRenderer.GetButtonByName("ButtonC");
			mButtonD = fastControlsRenderer.GetButtonByName("ButtonD");
			mButtonE = fastControlsRenderer.GetButtonByName("ButtonE");
			mButtonF = fastControlsRenderer.GetButtonByName("ButtonF");
		}
	}

	/// <summary>
	/// Static fields keep their values across scene loads, so every flag, timer and shared static
	/// is reset here for the new round.
	/// </summary>
	void Start()
	{
		pespecial = false;
		camera3.SetActive(false);
		camara1.SetActive(false);
		camara2.SetActive(true);
		iespecial = false;
		poderlanzado = false;
		ps2 = false;
		game4.cadena = string.Empty;
		ganado = false;
		tiempocubrio =0;
		sncaido = false;
		bmover = true;
		tiempomover = 0;
		tiempogolpe2 = 0;
		slah2 = false;
		sl2 = false;
		sl = false;
		ataque = false;
		ataque2 = false;
		ataque3 = false;
		ataque4 = false;
		pespecial = false;
		// These starting bar values must match vida (300) and poder (256) below.
		barravida4.vida = 300;
		barravida4.vida2 = 0;
		barravida4.vida3 =256;
		barravida4.vidadec = 0;
		corriendo = false;
		golpe = 1;
		caido = false;
		golpeado = false;
		cubriendo = false;
		cubrido = false;
		tiempoperder = 0;
		vida = 300;
		poder = 256;
		tiemposonidos = 0;
		tiempopoder = 0;
		tiempocaido = 0;
		tiempogolpeado = 0;
		tiempoataque = 0;
		perdio = false;
	}

	void Update()
	{
		// At 0 health or less, only the Death branch runs, every frame.
		if (vida > 0)
		{
			if (enemy4.perdio)
			{
				anim.CrossFade("Win");
				
				// ganado ensures palomitawarrio is counted only once per scene, even though this
				// branch runs every frame after the win.
				if (!ganado)
				{
					game4.palomitawarrio++;
					ganado = true;
				}
				// On the first win the count goes from 0 to 1, so after 2 seconds the round number
				// rises and scene 8 loads; once the count passes 1, scene 11 loads instead.
				if (game4.palomitawarrio > 1)
				{
					tiempoperder = tiempoperder + 1 * Time.deltaTime;
					if (tiempoperder > 2)
					{
						SceneManager.LoadScene(11);
						tiempoperder = 0;
					}
				}
				else
				{
					tiempoperder = tiempoperder + 1 * Time.deltaTime;
					if (tiempoperder > 2)
					{
						game4.round++;
						game4.cadena = "YOU WIN";
						SceneManager.LoadScene(8);
						tiempoperder = 0;
					}
				}
			}
			else
			{
				// Energy regains 50 every 5 seconds while below 256, and stops at 256: from 230
				// one tick gives 256.
				tiempopoder = tiempopoder + 1 * Time.deltaTime;
				if (tiempopoder > 5 && poder < 256)
				{
					float recarga = Mathf.Clamp(256f - poder, 0f, 50f);
					poder = (poder + recarga);
					barravida4.vida3 += recarga;
					tiempopoder = 0;
				}



				// Both copies are taken before this frame's movement, so they hold the position at
				// the start of the frame.
				x = transform.position.x;
				game4.xw = transform.position.x;
				// The punch, sword and kick cleanups share tiemposonidos, and each one that passes
				// 1 second resets it.
				if (bspuño)
				{
					tiemposonidos = tiemposonidos + 1 * Time.deltaTime;
					if (tiemposonidos > 1)
					{
						Destroy(pspuño);
						bspuño = false;
						tiemposonidos = 0;
					}
				}
				// After a shield use, button C is ignored for 1 second; cubrido also blocks the
				// three collision hits.
				if (cubrido)
				{
					tiempocubrio = tiempocubrio + 1 * Time.deltaTime;
					if (tiempocubrio > 1)
					{
						cubrido = false;
						tiempocubrio = 0;
					}
				}
				if (bsespada)
				{
					tiemposonidos = tiemposonidos + 1 * Time.deltaTime;
					if (tiemposonidos > 1)
					{
						Destroy(psespada);
						bsespada = false;
						tiemposonidos = 0;
					}
				}

				if (slah2)
				{
					tiempogolpe2 = tiempogolpe2 + 1 * Time.deltaTime;
					if (tiempogolpe2 > 0.2 && sl2 == false)
					{
						psla2 = Instantiate(sla2, new Vector3(transform.position.x, transform.position.y + 2, -10), sla.transform.rotation);
						sl = true;
					}
					if (tiempogolpe2 > 1)
					{
						
						tiempogolpe2 = 0;
						slah2 = false;
						sl2 = false;
					}
				}

				// Set by the kick. After 0.2 s it spawns the sla prefab once (sl is the guard),
				// and after 1 s it clears, so another kick can spawn it again.
				if (slah)
				{
					tiempogolpe = tiempogolpe + 1 * Time.deltaTime;
					if (tiempogolpe > 0.2 && sl==false )
					{
						psla = Instantiate(sla, new Vector3(transform.position.x + 0.5f, transform.position.y + 1, -10.5f), sla.transform.rotation);
						sl = true;
					}
					if (tiempogolpe > 1)
					{
						
						tiempogolpe = 0;
						slah = false;
						sl = false;
					}
				}

				if (bpspatada)
				{
					tiemposonidos = tiemposonidos + 1 * Time.deltaTime;
					if (tiemposonidos > 1)
					{
						Destroy(pspatada);
						bpspatada = false;
						tiemposonidos = 0;
					}

				}

				// The opponent's special costs 60 health and knocks the fighter down even through
				// the shield; clearing the flag here applies it only once.
				if (enemy4.pespecial)
				{
					vida = vida - 60;
					barravida4.vida -= 60;
					anim["Recover"].speed = 2;
					anim.CrossFade("Recover");
					caido = true;
					enemy4.pespecial = false;
				}

				

				// Pushback: for 1 second the fighter slides left 0.1 units per frame, but not past
				// x = -11. It is on at Start, so each round opens with this slide; at 60 frames
				// per second that is up to 6 units.
				if (bmover)
				{
					tiempomover = tiempomover + 1 * Time.deltaTime;
					if (x > -11)
					{
						transform.position = new Vector3(transform.position.x - 0.1f, transform.position.y, transform.position.z);
					}
					if (tiempomover > 1)
					{
						bmover = false;
						tiempomover = 0;

					}
				}

				// A knockdown lasts 1.7 s. At 1.2 s the scaido prefab spawns once. At 1.7 s it is
				// destroyed and enemy4.iespecial is cleared so the opponent can use its special
				// again.
				if (caido == true)
				{


					tiempocaido = tiempocaido + 1 * Time.deltaTime;
					if (tiempocaido > 1.2 && sncaido == false)
					{
						pcaido = Instantiate(scaido, new Vector3(transform.position.x + 2f, transform.position.y, -10), sespada.transform.rotation);
						sncaido = true;
					}
				if (tiempocaido > 1.7)
					{
						enemy4.iespecial = false;
						Destroy(pcaido);
						caido = false;
						golpeado = false;
						tiempocaido = 0;
						sncaido = false;
					}
				}
				
				// Hit stun lasts 0.3 s and blocks all attacks and the idle/run step until it ends.
				if (golpeado)
				{

					tiempogolpeado = tiempogolpeado + 1 * Time.deltaTime;
					if (tiempogolpeado > 0.3)
					{
						golpeado = false;
						tiempogolpeado = 0;
					}
				}
				// The Attack2 projectile launches 0.6 s into the move, and its 50 energy is taken
				// only then; poderlanzado keeps it to one launch before the move ends at 1 s.
				if (ataque2)
				{
					tiempoa2 = tiempoa2 + 1 * Time.deltaTime;
					if (tiempoa2 > 0.6 && poderlanzado ==false)
					{
						pspoder = Instantiate(spoder, new Vector3(transform.position.x + 1, transform.position.y + 1.1f, -10), spoder.transform.rotation);
						bpspatada = true;
						poder = poder - 50;
						barravida4.vida3 -= 50;
						poderlanzado = true;
					}
					if (tiempoa2 > 1)
					{
						ataque2 = false;
						tiempoa2 = 0;
						poderlanzado = false;
					}
				}
				// The special fires its two prefabs at 1.1 s and takes 150 energy, for example
				// from 256 down to 106. It ends at 2.1 s.
				if (ataque3)
				{
					tiempoa3 = tiempoa3 + 1 * Time.deltaTime;
					if (tiempoa3 > 1.1f && ps2 == false)
					{
						pspoder2 = Instantiate(spoder2, new Vector3(transform.position.x + 2.5f, transform.position.y, -10), spoder3.transform.rotation);
						pspoder3 = Instantiate(spoder3, new Vector3(transform.position.x + 2.5f, transform.position.y, -10), spoder3.transform.rotation);
						pespecial = true;
						poder = poder - 150;
						barravida4.vida3 -= 150;
						ps2 = true;
						
					}
					if (tiempoa3 > 2.1f)
					{
						ataque3 = false;
						tiempoa3 = 0;
						ps2 = false;
						iespecial = false;
					}
				}
				if (ataque4)
				{
					tiempoa4 = tiempoa4 + 1 * Time.deltaTime;
					if (tiempoa4 > 1)
					{
						ataque4 = false;
						tiempoa4 = 0;
					}
				}
				// The ataque flag, set by Attack1 and by the kick, lasts 0.7 s.
				if (ataque)
				{
					tiempoataque = tiempoataque + 1 * Time.deltaTime;
					if (tiempoataque > 0.7)
					{
						ataque = false;
						tiempoataque = 0;
					}
				}
				// When no action is running, the fighter runs right 0.1 units per frame until x is
				// between game4.xe - 2 and game4.xe - 1. For example, with xe = 5 it stops between
				// 3 and 4. The 0.1 step is narrower than that 1-unit window, so an approach from
				// the left cannot skip over it.
				if (ataque == false && ataque2 == false && ataque3 == false && ataque4 == false && golpeado == false && caido == false)
				{
					if(x> game4.xe - 2 && x < game4.xe - 1)
					{
						anim.CrossFade("Idle");
						camera3.SetActive(false);
						camara1.SetActive(false);
						camara2.SetActive(true);
						movecamera4.posicion = true;
						corriendo = false;
					}
					else
					{

						anim.CrossFade("Run");
						transform.position = new Vector3(transform.position.x + 0.1f, transform.position.y, transform.position.z);
						corriendo = true;
					}
					
				}

				// Each shield use costs 20 energy, and this check does not look at poder first.
				if (mButtonC.isDown == true && cubrido ==false)
				{
					game4.mensaje = "Escudo Activado";
					pecubriendo = Instantiate(ecubriendo, new Vector3(transform.position.x, transform.position.y, -10), ecubriendo.transform.rotation);
					cubrido = true;
					poder = poder - 20;
					barravida4.vida3 -= 20;
				}
				// The buttons are checked in order within one frame. If B and E are both down, B
				// sets ataque first and E's condition then fails, so only Attack1 happens.
				if (mButtonB.isDown == true && ataque == false && ataque2 == false && ataque3 == false && ataque4 == false && golpeado == false && caido == false)
				{
					anim["Attack1"].speed = 2f;
					game4.mensaje = string.Empty;
					anim.CrossFade("Attack1");
					ataque = true;
					slah = false;

				}
				if (mButtonA.isDown == true)
				{
 					// The special needs its 150 energy and no special active from either
 					// fighter.
 					if (ataque == false && ataque2 == false && ataque3 == false && ataque4 == false && golpeado == false && caido == false && poder>=150 && enemy4.iespecial==false && pespecial == false)
					{
						camera3.SetActive(true);
						camara1.SetActive(false);
						camara2.SetActive(false);
						anim.CrossFade("Attack3");
						game4.mensaje = string.Empty;
						pspatada = Instantiate(spuño, new Vector3(transform.position.x + 2, transform.position.y , -10), sespada.transform.rotation);
						bpspatada = true;
						iespecial = true;
						ataque3 = true;
					}
					// Below 150 energy the message is shown instead of the attack.
					if(poder < 150)
					{
						game4.mensaje = "Low Energy for this Attack";
					}
				}
				if (mButtonD.isDown == true && ataque == false && ataque2 == false && ataque3 == false && ataque4 == false && golpeado == false && caido == false)
				{
					anim["Attack4"].speed = 2f;
					anim.CrossFade("Attack4");
					ataque4 = true;
					game4.mensaje = string.Empty;
					golpe = 2;
					psespada = Instantiate(sespada, new Vector3(transform.position.x + 2, transform.position.y , -10), sespada.transform.rotation);
					bsespada = true;
				}

				// The attack needs more than 50 energy, while the message needs less than 50, so
				// at exactly 50 neither one happens.
				if (mButtonF.isDown == true )
				{
					if (ataque == false && ataque2 == false && ataque3 == false && ataque4 == false && golpeado == false && caido == false &&  poder > 50)
					{
					anim["Attack2"].speed = 2f;
					anim.CrossFade("Attack2");
					ataque2 = true;
					golpe = 4;
					psespada = Instantiate(sespada, new Vector3(transform.position.x + 2, transform.position.y , -10), sespada.transform.rotation);
					bsespada = true;
					game4.mensaje = string.Empty;
					}
					if (poder < 50)
				{
					game4.mensaje = "Low Energy for this Attack";
				}
			}
				// The kick sets slah, which spawns its slash effect 0.2 s later in the block
				// above.
				if (mButtonE.isDown == true && ataque == false && ataque2 == false && ataque3 == false && ataque4 == false && golpeado == false && caido == false)
				{
					anim.CrossFade("Kick");
					ataque = true;
					golpe = 1;
					psespada = Instantiate(sespada, new Vector3(transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
					bsespada = true;
					slah = true;
					game4.mensaje = string.Empty;
				}


			}

		}
		else
		{
			anim.CrossFade("Death");
			perdio = true;
		}
	}
	/// <summary>
	/// Each hit cancels any running attack and clears its timers. Hits are ignored while knocked
	/// down, while shielded or during the special, and a contact only counts on the frame it
	/// begins.
	/// </summary>
	void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.name == "Bip01_L_Hand" && caido == false && cubrido == false && ataque3 == false)
		{
			game4.mensaje = string.Empty;
			ataque = false;
			ataque2 = false;
			ataque3 = false;
			ataque4 = false;
			tiempoataque = 0; tiempoa2 = 0; tiempoa4 = 0; poderlanzado = false;
			caido = false;
		
			anim.CrossFade ("Hit") ;
			golpeado = true;
			pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y+1, -10), Sangrepokita.transform.rotation);
			vida = vida - 5;
			barravida4.vida -= 5;
		}
		// Same 5-health hit stun as the hand contact, for an object named Cylinder01.
		if (collision.gameObject.name == "Cylinder01" && caido == false && cubrido == false && ataque3 == false)
		{
			game4.mensaje = string.Empty;
			ataque = false;
			ataque2 = false;
			ataque3 = false;
			ataque4 = false;
			tiempoataque = 0; tiempoa2 = 0; tiempoa4 = 0; poderlanzado = false;
			caido = false;

			anim.CrossFade("Hit");
			golpeado = true;
			pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, -10), Sangrepokita.transform.rotation);
			vida = vida - 5;
			barravida4.vida -= 5;
		}
		// This hit causes a knockdown for 45 health and restarts the pushback, unless shielded.
		if (collision.gameObject.name == "BlackTrail(Clone)" && caido == false && cubrido == false && ataque3 == false)
		{
			game4.mensaje = string.Empty;
			ataque = false;
			ataque2 = false;
			ataque3 = false;
			ataque4 = false;
			tiempoataque = 0; tiempoa2 = 0; tiempoa4 = 0; poderlanzado = false;
			// Hit stun is cleared because the knockdown replaces it, and the knockdown's own timer
			// clears golpeado again when it ends.
			golpeado = false;
			anim.CrossFade("Recover");
			caido = true;
			vida = vida - 45;
			barravida4.vida -= 45;
			bmover = true;
		}
	}
}
