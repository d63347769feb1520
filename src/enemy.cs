/*
 * Drives a computer-controlled fighter in a Unity scene. While health is above zero, each frame it
 * does several things: it walks toward a window beside the player's x (game.xw), picks a random
 * attack when idle, recharges power, and runs timers that end attacks, hits, knockdowns and
 * temporary particles. OnCollisionEnter turns contacts with named objects into damage, blocks or
 * knockdowns by setting the same flags Update later times out. State is shared with other scripts
 * through statics here and in game, barravida and controlador, so Start resets them because static
 * values survive scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class enemy : MonoBehaviour {
	public Animation anim;
	public GameObject camara1,camara2,camara3; //Camaras a activar en diferentes situaciones
	public GameObject sespada,spuño,spatada,spoder,spoder2,ecubriendo,scaido,sla; //Particulas para ataque, escudo, caido, etc
	private GameObject psespada,pspuño,pspatada,pspoder,pspoder2,pcubriendo,pcaido,psla; //Particulas pasadas para destruir inmediatamente
	public GameObject Sangrepokita,Sangremucha,Sangremaso; //Particulas de daño
	private GameObject pSangrepokita,pSangreMucha,psangremaso; //Particulas de daño
	private bool golpeado;
	private float tiempogolpeado;
	private float tiempocaido;
	private bool caido;
	/// <summary>
	/// Static, so other scripts read one shared enemy position, refreshed in Update.
	/// </summary>
	public static float x,y,z; //Posicion en los 3 ejes
	private bool ataque;
	private float accion; //Accion a realizar en un ataque
	private bool accionactivada;
	private float tiempoaccion;
	private bool corriendo;
	private float tiemposonidos;
	private bool bsespada,bspuño,bpspatada; //Sonido de los ataques
	private float escudo;
	private bool parado;
	private float tiempoparado;
	private float tiempoperder;
	/// <summary>
	/// Every hit subtracts from vida and adds the same amount to barravida.vida2, so vida2 counts
	/// damage taken; at zero or below Update only plays Death.
	/// </summary>
	private float vida=300;//valor de vida del robot
	/// <summary>
	/// Spending poder adds the same amount to barravida.vida9 and recharging subtracts it; Roar
	/// needs more than 50 and Attack20 more than 150.
	/// </summary>
	private float poder=256;//valor de poder del robot
	private bool slah;
	private float tiempomover;
	/// <summary>
	/// Set by the player's beam hit; while true Update pushes the enemy toward larger x for about
	/// one second.
	/// </summary>
	public static bool bmover; //Empuje de pared
	/// <summary>
	/// Set from OnCollisionEnter and consumed on the next Update, which clears it even when the
	/// enemy is down.
	/// </summary>
	public static bool golpeextra=false; //Golpe desde arriba
	private float tiempogolpe;
	private bool izq; //Examinar donde se encuentra el jugador
	public static bool perdio; //Estado de perdida del jugador
	private bool energia;
	private float tiempoenergia;
	private float tiempoespb;
    /// <summary>
    /// Set when Attack20 releases its beam; within this file only Start clears it, and choosing
    /// Attack20 requires it false.
    /// </summary>
    public static bool pespecial; //Ataque pse
    private bool ganado; //Ha ganado
    private bool ataque2,ataque3,ataque4;
    private float tiempoa2,tiempoa3,tiempoa4;
    /// <summary>
    /// Makes the Attack20 beam spawn and charge its 150 power only once per attack.
    /// </summary>
    private bool actip2; 
    /// <summary>
    /// True from the start of Attack20 until its 1.3 s end; while true, espada02 and the beam
    /// collision have no effect on this enemy.
    /// </summary>
    public static bool iespecial; //Ata especial
    private float tiempopoder;

	// Use this for initialization
	void Start () {
        // camara2 is the normal view; camara1 comes on from the player's beam hit, camara3 from
        // controlador.pespecial, and Standby switches back to camara2.
        camara1.SetActive(false);
        camara2.SetActive(true);
        camara3.SetActive(false); //Reinicio de camara
        poder = 256f;
        tiempopoder = 0f;
        iespecial = false;
        golpeextra = false;
        actip2 = false;
        ataque2 = false;
        ataque3 = false;
        ataque4 = false;
        tiempoa2 = 0f;
        tiempoa3 = 0f;
        tiempoa4 = 0f;
        ganado = false;
        tiempoespb = 0f;
        pespecial = false;
        tiempomover = 0f;
        bmover = false;
        energia = false;
        tiempoenergia = 0f;
        slah = false;
        tiempogolpe = 0f;
        izq = false;
        // The bar values start matching this script: vida 300 and vida3 256 equal the starting
        // vida and poder, with no damage or spent power counted.
        barravida.vida9 = 0;
        barravida.energiadec = 0;
        barravida.vida = 300;
        barravida.vida2 = 0;
        barravida.vida3 = 256;
		barravida.vidadec = 0;
		corriendo=false;
		caido = false;
		golpeado = false;
		ataque=false;
		game.cadena=string.Empty;
		vida=300;
		tiempoparado=0;
		tiemposonidos=0;
		tiempoaccion=0;
		tiempocaido=0;
		tiempogolpeado=0;
		tiempoperder=0;
		perdio = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(vida>0){
			// The player has lost, so this branch only plays the victory and changes scene;
			// nothing else in Update runs.
			if(controlador.perdio){ //A perdido
				anim.CrossFade("Victory");
                // ganado makes palomitaenemy grow once per scene, not once per frame.
                if (!ganado)
                {
                    game.palomitaenemy++;
                    ganado = !ganado;
                }
                // On the first win palomitaenemy goes 0 to 1, so after 2 s the round counter grows
                // and scene 1 loads; a later win loads scene 4 instead.
                if (game.palomitaenemy > 1)
                {
                    tiempoperder += 1.0F * Time.deltaTime;
                    if (tiempoperder > 2F)
                    {
                        SceneManager.LoadScene(4);
                        tiempoperder = 0f;
                    }
                }
                else { 
				    tiempoperder+=1.0F* Time.deltaTime;
				    if(tiempoperder>2F){
				    	game.round++;
				    	game.cadena="YOU LOSE";
				    	SceneManager.LoadScene(1);
				    	tiempoperder=0f;
				    }
                }
			}else{
				x=this.transform.position.x;
				game.xe=this.transform.position.x;
				if(bspuño){
					tiemposonidos+=1.0F* Time.deltaTime;
					if(tiemposonidos>1F){
						Destroy(pspuño);
						bspuño=!bspuño;
						tiemposonidos=0;
					}
				}
                tiempopoder += 1.0F * Time.deltaTime;
                // Every 5 s while power is under 256, power gains up to 50, never past 256, and
                // barravida.vida9 drops as much, so vida9 always moves opposite to power by the
                // same amount.
                if (tiempopoder > 5 && poder < 256) { 
                    // Example: poder 180 gives Clamp(76, 0, 50) = 50, so poder becomes 230; five
                    // seconds later Clamp(26, 0, 50) = 26 brings it to exactly 256.
                    float recarga = Mathf.Clamp(256f - poder, 0f, 50f);
                    poder = poder + recarga;
                    barravida.vida9 = barravida.vida9 - recarga;
                    tiempopoder = 0f;
                }
				
                // The player's special costs 50 health and knocks the enemy down; clearing the
                // flag here makes it apply only once.
                if (controlador.pespecial)
                {
                    camara1.SetActive(false);
                    camara3.SetActive(true);
                    camara2.SetActive(false);
                    vida = vida - 50;
                    barravida.vida2 = barravida.vida2 + 50;
                    anim.CrossFade("recover");
                    caido = true;
                    pSangrepokita = Instantiate(Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y + 1, 11.33f), Sangrepokita.transform.rotation);
                    controlador.pespecial = false;
                }

				// The push is 0.1 per frame, so the distance covered in its one second depends on
				// frame rate; it stops early once x reaches 13.
				if(bmover){
					tiempomover+=1.0F* Time.deltaTime;
				if(x<13){
					this.transform.position=new Vector3(this.transform.position.x + 0.1f,this.transform.position.y,this.transform.position.z);
				}
					if(tiempomover>1F){
						bmover=!bmover;
						tiempomover=0;
					}
				}

     			// A hit from above cancels every attack, including Attack20's state and timers, so
     			// no beam is released afterward.
     			if(golpeextra){
					if(!caido){
						ataque = false;
						ataque2=false;
						ataque3=false;
						ataque4=false;
						iespecial = false; actip2 = false; tiempoaccion = 0; tiempoa2 = 0; tiempoa3 = 0; tiempoa4 = 0;
						parado = false;
						corriendo = false;
						caido = false;
						anim.CrossFade("Beaten");
						golpeado = true;
						vida = vida - 10;
						barravida.vida2=barravida.vida2+10;
						pSangrepokita=Instantiate(Sangrepokita,new Vector3(this.transform.position.x,this.transform.position.y+2,-10),Sangrepokita.transform.rotation);
					}
					golpeextra=false;
				}
				if(bsespada){
					tiemposonidos+=1.0F* Time.deltaTime;
					if(tiemposonidos>1F){
						Destroy(psespada);
						bsespada=!bsespada;
						tiemposonidos=0;
					}
				}
				if(bpspatada){
					tiemposonidos+=1.0F* Time.deltaTime;
					if(tiemposonidos>1F){
						Destroy(pspatada);
						bpspatada=!bpspatada;
						tiemposonidos=0;
					}
				}
				if(energia){
					tiempoenergia+=1.0F* Time.deltaTime;
					if(tiempoenergia>3F){
						energia=!energia;
						tiempoenergia=0f;
					}
				}
				// Attack2 sets slah; 1.2 s later the slash particle appears unless the enemy has
				// been hit or knocked down meanwhile.
				if(slah){
					tiempogolpe+=1.0F* Time.deltaTime;
					if(tiempogolpe>1.2F){
						if(!caido && !golpeado){
							psla=Instantiate(sla,new Vector3(this.transform.position.x,this.transform.position.y+1,-10),sla.transform.rotation);
						}
						tiempogolpe=0;
						slah=!slah;
					}
				}
				// Stands when x lies strictly between game.xw + 1 and game.xw + 2; otherwise it
				// steps 0.1 toward smaller x each frame.
				if(!ataque2 && !ataque3 && !ataque4 && !ataque && !golpeado && !caido){
					if(x<game.xw+2&&x>game.xw+1){
						anim.CrossFade("Standby");
						corriendo=false;
						camara1.SetActive(false);
						camara2.SetActive(true);
						camara3.SetActive(false);
						slah=false;
					}else{
						anim.CrossFade("run");
						this.transform.position=new Vector3(this.transform.position.x - 0.1f,this.transform.position.y,this.transform.position.z);
						corriendo = true;
						slah=false;
					}
				}
				
				// corriendo is false only after the window check chose Standby, so new actions
				// start only inside that window.
				if(!ataque2 && !ataque3 && !ataque4 && !ataque && !parado && !corriendo && !caido && !golpeado){
					// Random.value is in [0, 1]. Above 0.7 stands for 0.5 s; 0.1 to 0.2 Attack1;
					// 0.2 to 0.3 Roar; 0.3 to 0.5 Attack20; 0.5 to 0.7 Attack2. Values of 0.1 or
					// below, exact bounds, or a band whose conditions fail pick nothing, and a new
					// value is drawn next frame. Example: 0.25 with poder 40 does nothing.
					accion=UnityEngine.Random.value;
					if(accion>0.7F){
						anim.CrossFade("Standby");
						parado = true;
					}
					if(accion>0.1F && accion<0.2F){
						anim.CrossFade("Attack1");
						ataque = true;
						pspatada=Instantiate(spatada,new Vector3(this.transform.position.x-2,this.transform.position.y,-10),sespada.transform.rotation);
						bpspatada=true;
						slah=false;
					}
					if(accion>0.2F && accion<0.3F && poder>50){
						anim.CrossFade("Roar");
						pspatada=Instantiate(spatada,new Vector3(this.transform.position.x-2,this.transform.position.y,-10),sespada.transform.rotation);
						pspoder=Instantiate(spoder,new Vector3(this.transform.position.x-1,this.transform.position.y+0.9f,-10),spoder.transform.rotation);
						ataque2=true;
						slah=false;
						bpspatada=true;
						poder = poder - 50;
						barravida.vida9 = barravida.vida9 + 50;
					}
					// Attack20 spends no power here; its 150 is charged when the beam is released
					// after one second.
					if(accion>0.3F && accion<0.5F && !caido && !controlador.iespecial && poder > 150 && !pespecial){
						anim.CrossFade("Attack20");
						psespada=Instantiate(sespada,new Vector3(this.transform.position.x+2,this.transform.position.y,-10.33f),sespada.transform.rotation);
						bsespada=true;
						ataque4=true;
						iespecial = true;
						slah = false;
					}
					if(accion>0.5F && accion<0.7F && !ataque3){
						anim.CrossFade("Attack2");
						ataque3=true;
						pspatada=Instantiate(spatada,new Vector3(this.transform.position.x-2,this.transform.position.y,-10),sespada.transform.rotation);
						bpspatada=true;
						if(!slah){
							slah=true;
						}
					}
				}
				// Each attack flag blocks new actions until its timer passes: Attack1 1.1 s, Roar
				// 1.3 s, Attack2 1 s, Attack20 1.3 s.
				if(ataque){
					tiempoaccion+=1.0F* Time.deltaTime;
					if(tiempoaccion>1.1F){
						ataque=false;
						tiempoaccion=0;
					}
				}
				if(ataque2){
					tiempoa2+=1.0F* Time.deltaTime;
					if(tiempoa2>1.3F){
						ataque2=false;
						tiempoa2=0;
					}
				}
				if(ataque3){
					tiempoa3+=1.0F* Time.deltaTime;
					if(tiempoa3>1F){
						ataque3=false;
						tiempoa3=0;
					}
					
				}
				if(ataque4){
					tiempoa4+=1.0F* Time.deltaTime;
					// Between 1 s and 1.3 s the beam is released once, and only if the enemy is
					// not hit or down; example: poder 200 drops to 50 and vida9 rises by 150.
					if(tiempoa4>1F && !actip2 && !golpeado && !caido){
						pspoder2=Instantiate(spoder2,new Vector3(this.transform.position.x-1.8f,this.transform.position.y,-10),spoder.transform.rotation);
						pespecial=true;
						actip2=true;
						poder = poder - 150;
						barravida.vida9 = barravida.vida9 + 150;
					}
					if(tiempoa4>1.3F){
						ataque4=false;
						actip2=false;
						tiempoa4=0;
						iespecial=false;
					}
				}
				// Published after movement so other scripts read this frame's final position.
				x=this.transform.position.x;
				y=this.transform.position.y;
				z=this.transform.position.z;
				if(parado){
					tiempoparado+=1.0F* Time.deltaTime;
					if(tiempoparado>0.5F){
						parado=false;
						tiempoparado=0;
					}
				}
				// A knockdown blocks movement and actions for 1.9 s; a hit stun for 0.3 s.
				if(caido){
					tiempocaido+=1.0F* Time.deltaTime;
					if(tiempocaido>1.9F){
						Destroy(pcaido);
						caido=false;
						tiempocaido=0;
					}
				}
				if(golpeado){
					tiempogolpeado+=1.0F* Time.deltaTime;
					if(tiempogolpeado>0.3F){
						golpeado=false;
						tiempogolpeado=0;
					}
				}
			}
			
		}else{
			// Runs every frame once health is gone, keeping perdio true for other scripts.
			anim.CrossFade("Death");
			perdio=true;
		}
	}
	/// <summary>
	/// Contacts are told apart only by the other object's name.
	/// </summary>
	void OnCollisionEnter(Collision collision) {
		if(collision.gameObject.name=="espada01"){//toca espada
			if(!caido){
				// Half the time the hit lands for 5 damage. Otherwise the enemy blocks for 5
				// power, but only with more than 5 left; example: poder exactly 5 takes the hit
				// instead.
				escudo=UnityEngine.Random.value;
				if(escudo>0.5F){
					ataque = false;
					ataque2=false;
					ataque3=false;
					parado = false;
					corriendo = false;
					caido = false;
					anim.CrossFade("Beaten");
					golpeado = true;
					pSangrepokita=Instantiate(Sangrepokita,new Vector3(this.transform.position.x,this.transform.position.y+1,-10),Sangrepokita.transform.rotation);
					vida = vida - 5;
					barravida.vida2=barravida.vida2+5;
				}else{
					if(poder>5){
						pcubriendo=Instantiate(ecubriendo,new Vector3(this.transform.position.x,this.transform.position.y,-10),this.transform.rotation);
						poder=poder-5;
						barravida.vida9=barravida.vida9+5;
					}else{
						ataque = false;
						ataque2=false;
						ataque3=false;
						parado = false;
						corriendo = false;
						caido = false;
						anim.CrossFade("Beaten");
						golpeado = true;
						pSangrepokita=Instantiate(Sangrepokita,new Vector3(this.transform.position.x,this.transform.position.y+1,-10),Sangrepokita.transform.rotation);
						vida = vida - 5;
						barravida.vida2=barravida.vida2+5;
					}
				}
			}
		}
		// Unlike espada01, this sword is also ignored during a hit stun or Attack20, and an
		// ongoing Attack20 is left running.
		if (collision.gameObject.name == "espada02" && !golpeado && !caido && !iespecial)
        {//toca espada
			escudo = UnityEngine.Random.value;
			if (escudo > 0.5F)
            {
					ataque = false;
					ataque2=false;
					ataque3=false;
					parado = false;
					corriendo = false;
					golpeado = false;
					anim.CrossFade("Beaten");
					golpeado = true;
					pSangrepokita=Instantiate(Sangrepokita,new Vector3(this.transform.position.x,this.transform.position.y+1,-10),Sangrepokita.transform.rotation);
					vida = vida - 5;
					barravida.vida2=barravida.vida2+5;
			}else{
				if(poder>5){
					pcubriendo=Instantiate(ecubriendo,new Vector3(this.transform.position.x,this.transform.position.y,-10),this.transform.rotation);
					poder=poder-5;
					barravida.vida9=barravida.vida9+5;
				}else{
					ataque = false;
					ataque2=false;
					ataque3=false;
					parado = false;
					corriendo = false;
					caido = false;
					anim.CrossFade("Beaten");
					golpeado = true;
					pSangrepokita=Instantiate(Sangrepokita,new Vector3(this.transform.position.x,this.transform.position.y+1,-10),Sangrepokita.transform.rotation);
					vida = vida - 5;
					barravida.vida2=barravida.vida2+5;
				}
			}
		}
		// Only flags the hit; damage and the Beaten animation happen in the next Update.
		if (collision.gameObject.name == "Bip01_R_Toe0Nub")
        {//toca golpe extra
			if(!golpeextra){
				golpeextra=true;
			}			
		}
		// The player's beam knocks the enemy down for 20 damage, switches to camara1 and starts
		// the bmover push away.
		if(collision.gameObject.name=="FireBeamMobile(Clone)")
        {//toca pse jugador
			if(!caido && !iespecial){
				camara1.SetActive(true);
				camara2.SetActive(false);
				camara3.SetActive(false);
				ataque = false;
				ataque2=false;
				ataque3=false;
				parado = false;
				corriendo = false;
				golpeado = false;
				if(!bmover){
					bmover=true;
				}
				anim.CrossFade("recover");
				caido = true;
				vida = vida - 20;
				barravida.vida2=barravida.vida2+20;
			}
		}
	}
}
