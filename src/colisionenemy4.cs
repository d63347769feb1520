/*
 * Handles hits on one enemy. Each collision with a projectile clone whose name matches a branch
 * costs life and spawns an explosion. Once life drops below zero, it plays a death animation,
 * bumps a counter on SimpleFastControlsDemo_Character, sets flags on moveenemy4 and writes a
 * message to game.cadena, then refills life to 1. Update keeps a health bar scaled to life and
 * runs two timers: one clears the shared impacto flag half a second after it is raised, the other
 * lifts the post-death guard golpeado after one second. Every damage branch checks that guard, so
 * for that second the enemy ignores all hits.
 */
using UnityEngine;
public class colisionenemy4 : MonoBehaviour {
	/// <summary>
	/// Seconds elapsed since golpeado was set; reset to 0 once it passes 1.
	/// </summary>
	private float tiempogolpeado=0;
	private float tiempogolpeado2=0;

	/// <summary>
	/// Set only on a death; it blocks every damage branch in OnCollisionEnter until Update clears
	/// it about one second later.
	/// </summary>
	private bool golpeado;
	private bool golpeado2;
	public GameObject LifeG;
	/// <summary>
	/// Current health, counting down from 1; it is refilled to 1 in the same call that finds it
	/// below zero, so Update never sees a negative value here.
	/// </summary>
	private float life=1;
	/// <summary>
	/// Seconds this instance has seen impacto stay true; cleared together with impacto once it
	/// passes 0.5.
	/// </summary>
	private float tiempoimpacto;
	public GameObject explosion;
	private GameObject pexplosion;
	public Animation animac;
		/// <summary>
		/// Flips between 0 and 1 on each death to choose which moveenemy4 flag, golpeado or
		/// golpeado2, is raised.
		/// </summary>
		private int  posi=0;
	/// <summary>
	/// Static, so it is shared by every instance of this component: any instance's hit raises it,
	/// and any instance's Update timer can clear it.
	/// </summary>
	public static bool impacto=false;


	// Use this for initialization
	void Start () {

		}


	// Update is called once per frame
	void Update () {

		// The bar's x scale follows life directly: full width at 1, zero width at 0 after one
		// EX_Fire hit, and full width again after a death refill.
		LifeG.transform.localScale=new Vector3(life,1,1);	

		if(impacto){


			// Scaling by Time.deltaTime counts seconds rather than frames, so the 0.5 limit holds
			// at any frame rate.
			tiempoimpacto+=1*Time.deltaTime;
			if(tiempoimpacto>0.5f){


				tiempoimpacto=0;
				impacto=false;


			}


		}
		// Post-death lockout: once this timer passes one second, the enemy can take damage again.
		if(golpeado){
			
			
			tiempogolpeado+=1*Time.deltaTime;
			if(tiempogolpeado>1f){


				tiempogolpeado = 0; 
				golpeado = false;


			}


		}


		}


	void OnCollisionEnter (Collision collision) 
	{


		// Projectiles are told apart only by the "(Clone)" name Unity gives an instantiated
		// prefab, so an object with any other name matches no branch and does nothing. Every
		// branch is a separate if, but one colliding object has one name, so at most one branch
		// applies per collision.
		if(collision.gameObject.name == "EX_Fire(Clone)" &&  !golpeado)
		{

			// Spawns the hit effect one unit above this object, using the prefab's own rotation.
			pexplosion = Instantiate(explosion, new Vector3(transform.position.x,transform.position.y+1,transform.position.z), explosion.transform.rotation);
			// EX_Fire removes a whole point: the first hit takes life from 1 to 0, which is not
			// below zero, so the second hit, at life -1, is the one that kills.
			life-=1;


			impacto= true;
			// Death path; the test is strict, so a life of exactly 0 survives.
			if(life<0){

				SimpleFastControlsDemo_Character.machine++;
				moveenemy4.vida=0;
				animac["deat"].speed=3;
				animac.CrossFade("deat");
				game.cadena=" CLOWN killer -> COOK";


				// golpeado is always false here because the branch condition required it, so this
				// test depends on posi alone: with posi 0 it raises moveenemy4.golpeado and sets
				// posi to 1.
				if(posi==0 &&  !golpeado){
					moveenemy4.golpeado =true;
					posi=1;
					golpeado = true;
				}
				// When the block above has just run, golpeado is already true, so only one of the
				// two blocks fires per death; with posi 1 this one raises moveenemy4.golpeado2
				// instead, making successive deaths alternate between the two flags.
				if(posi==1 && !golpeado){
					moveenemy4.golpeado2 =true;
					posi=0;
					golpeado=true;
				}
				// A second explosion marks the death, on top of the hit explosion spawned at the
				// start of the branch.
				pexplosion = Instantiate(explosion, new Vector3(transform.position.x,transform.position.y+1,transform.position.z), explosion.transform.rotation);
				moveenemy4.cae =true;
				// Refilling life lets the same enemy be worn down again once the one-second
				// lockout ends.
				life=1;
			}



		}



		// This hit and all the branches below cost 0.2: five hits leave life at about zero, and
		// since death needs it strictly below zero, a sixth hit normally kills unless float
		// rounding has already pushed it negative.
		if(collision.gameObject.name == "FireBeamMobile(Clone)" &&  !golpeado)
		{
			animac.CrossFade("infantry_take_damage");	
			pexplosion = Instantiate(explosion, new Vector3(transform.position.x,transform.position.y+1,transform.position.z), explosion.transform.rotation);
			life-=0.2f;

			impacto= true;
			if(life<0){

				SimpleFastControlsDemo_Character.machine++;
				moveenemy4.vida=0;
				animac["deat"].speed=3;
				animac.CrossFade("deat");
				game.cadena=" CLOWN killer -> COOK";


				if(posi==0 &&  !golpeado){
					moveenemy4.golpeado =true;
					posi=1;
					golpeado = true;
				}
				if(posi==1 && !golpeado){
					moveenemy4.golpeado2 =true;
					posi=0;
					golpeado=true;
				}
				pexplosion = Instantiate(explosion, new Vector3(transform.position.x,transform.position.y+1,transform.position.z), explosion.transform.rotation);
				moveenemy4.cae =true;
				life=1;
			}



		}




		// The P-prefixed branches also set SimpleFastControlsDemo_Character.activaimpacto on every
		// hit, not only on the kill, and write a different death message to game.cadena.
		if(collision.gameObject.name == "PFireBeamMobile(Clone)" &&  !golpeado)
		{
			SimpleFastControlsDemo_Character.activaimpacto = true;
			animac.CrossFade("infantry_take_damage");	
			pexplosion = Instantiate(explosion, new Vector3(transform.position.x,transform.position.y+1,transform.position.z), explosion.transform.rotation);
			life-=0.2f;


			impacto= true;
			if(life<0){
				SimpleFastControlsDemo_Character.activaimpacto = true;
				SimpleFastControlsDemo_Character.machine++;
				moveenemy4.vida=0;
				animac["deat"].speed=3;
				animac.CrossFade("deat");
				game.cadena=" player killer -> COOK";


				if(posi==0 &&  !golpeado){
					moveenemy4.golpeado =true;
					posi=1;
					golpeado = true;
				}
				if(posi==1 && !golpeado){
					moveenemy4.golpeado2 =true;
					posi=0;
					golpeado=true;
				}
				pexplosion = Instantiate(explosion, new Vector3(transform.position.x,transform.position.y+1,transform.position.z), explosion.transform.rotation);
				moveenemy4.cae =true;
				life=1;
			}



		}



		// Same 0.2 damage, activaimpacto flag and death handling as the PFireBeamMobile branch.
		if(collision.gameObject.name == "PElectricBeam(Clone)" &&  !golpeado)
		{
			SimpleFastControlsDemo_Character.activaimpacto = true;
			animac.CrossFade("infantry_take_damage");	
			pexplosion = Instantiate(explosion, new Vector3(transform.position.x,transform.position.y+1,transform.position.z), explosion.transform.rotation);
			life-=0.2f;


			impacto= true;
			if(life<0){
				SimpleFastControlsDemo_Character.activaimpacto = true;
				SimpleFastControlsDemo_Character.machine++;
				moveenemy4.vida=0;
				animac["deat"].speed=3;
				animac.CrossFade("deat");
				game.cadena=" player killer ->COOK";


				if(posi==0 &&  !golpeado){
					moveenemy4.golpeado =true;
					posi=1;
					golpeado = true;
				}
				if(posi==1 && !golpeado){
					moveenemy4.golpeado2 =true;
					posi=0;
					golpeado=true;
				}
				pexplosion = Instantiate(explosion, new Vector3(transform.position.x,transform.position.y+1,transform.position.z), explosion.transform.rotation);
				moveenemy4.cae =true;
				life=1;
			}



		}



		// Same pattern again; here the take-damage animation starts before activaimpacto is set,
		// which makes no difference within one call.
		if(collision.gameObject.name == "PPhotonShotMobile(Clone)" &&  !golpeado)
		{
			animac.CrossFade("infantry_take_damage");	
			SimpleFastControlsDemo_Character.activaimpacto = true;
			pexplosion = Instantiate(explosion, new Vector3(transform.position.x,transform.position.y+1,transform.position.z), explosion.transform.rotation);
			life-=0.2f;


			impacto= true;
			if(life<0){
				SimpleFastControlsDemo_Character.activaimpacto = true;
				SimpleFastControlsDemo_Character.machine++;
				moveenemy4.vida=0;
				animac["deat"].speed=3;
				animac.CrossFade("deat");
				game.cadena=" player killer -> COOK";


				if(posi==0 &&  !golpeado){
					moveenemy4.golpeado =true;
					posi=1;
					golpeado = true;
				}
				if(posi==1 && !golpeado){
					moveenemy4.golpeado2 =true;
					posi=0;
					golpeado=true;
				}
				pexplosion = Instantiate(explosion, new Vector3(transform.position.x,transform.position.y+1,transform.position.z), explosion.transform.rotation);
				moveenemy4.cae =true;
				life=1;
			}



		}

		// Same P-branch handling for this projectile name.
		if(collision.gameObject.name == "PWhirlingShot(Clone)" &&  !golpeado)
		{
			animac.CrossFade("infantry_take_damage");	
			SimpleFastControlsDemo_Character.activaimpacto = true;
			pexplosion = Instantiate(explosion, new Vector3(transform.position.x,transform.position.y+1,transform.position.z), explosion.transform.rotation);
			life-=0.2f;


			impacto= true;
			if(life<0){
				SimpleFastControlsDemo_Character.activaimpacto = true;
				SimpleFastControlsDemo_Character.machine++;
				moveenemy4.vida=0;
				animac["deat"].speed=3;
				animac.CrossFade("deat");
				game.cadena=" player killer -> COOK";


				if(posi==0 &&  !golpeado){
					moveenemy4.golpeado =true;
					posi=1;
					golpeado = true;
				}
				if(posi==1 && !golpeado){
					moveenemy4.golpeado2 =true;
					posi=0;
					golpeado=true;
				}
				pexplosion = Instantiate(explosion, new Vector3(transform.position.x,transform.position.y+1,transform.position.z), explosion.transform.rotation);
				moveenemy4.cae =true;
				life=1;
			}



		}



		// Same P-branch handling; note that GreenTrail without the P prefix has its own branch
		// further down.
		if(collision.gameObject.name == "PGreenTrail(Clone)" &&  !golpeado)
		{
			animac.CrossFade("infantry_take_damage");	
			SimpleFastControlsDemo_Character.activaimpacto = true;
			pexplosion = Instantiate(explosion, new Vector3(transform.position.x,transform.position.y+1,transform.position.z), explosion.transform.rotation);
			life-=0.2f;


			impacto= true;
			if(life<0){
				SimpleFastControlsDemo_Character.activaimpacto = true;
				SimpleFastControlsDemo_Character.machine++;
				moveenemy4.vida=0;
				animac["deat"].speed=3;
				animac.CrossFade("deat");
				game.cadena=" player killer -> COOK";


				if(posi==0 &&  !golpeado){
					moveenemy4.golpeado =true;
					posi=1;
					golpeado = true;
				}
				if(posi==1 && !golpeado){
					moveenemy4.golpeado2 =true;
					posi=0;
					golpeado=true;
				}
				pexplosion = Instantiate(explosion, new Vector3(transform.position.x,transform.position.y+1,transform.position.z), explosion.transform.rotation);
				moveenemy4.cae =true;
				life=1;
			}



		}



		// This name has no P prefix, yet the branch follows the P pattern, including setting
		// activaimpacto on each hit.
		if(collision.gameObject.name == "LightningBall(Clone)" &&  !golpeado)
		{
			animac.CrossFade("infantry_take_damage");	
			SimpleFastControlsDemo_Character.activaimpacto = true;
			pexplosion = Instantiate(explosion, new Vector3(transform.position.x,transform.position.y+1,transform.position.z), explosion.transform.rotation);
			life-=0.2f;


			impacto= true;
			if(life<0){
				SimpleFastControlsDemo_Character.activaimpacto = true;
				SimpleFastControlsDemo_Character.machine++;
				moveenemy4.vida=0;
				animac["deat"].speed=3;
				animac.CrossFade("deat");
				game.cadena=" player killer -> COOK";


				if(posi==0 &&  !golpeado){
					moveenemy4.golpeado =true;
					posi=1;
					golpeado = true;
				}
				if(posi==1 && !golpeado){
					moveenemy4.golpeado2 =true;
					posi=0;
					golpeado=true;
				}
				pexplosion = Instantiate(explosion, new Vector3(transform.position.x,transform.position.y+1,transform.position.z), explosion.transform.rotation);
				moveenemy4.cae =true;
				life=1;
			}



		}


		// Like FireBeamMobile, this branch never sets activaimpacto; apart from the name, only the
		// death message text differs.
		if(collision.gameObject.name == "GreenTrail(Clone)" &&  !golpeado)
		{
			animac.CrossFade("infantry_take_damage");	
			pexplosion = Instantiate(explosion, new Vector3(transform.position.x,transform.position.y+1,transform.position.z), explosion.transform.rotation);
			life-=0.2f;


			impacto= true;
			if(life<0){

				SimpleFastControlsDemo_Character.machine++;
				moveenemy4.vida=0;
				animac["deat"].speed=3;
				animac.CrossFade("deat");
				game.cadena=" Desert killer -> COOK";
				if(posi==0  && !golpeado){
					moveenemy4.golpeado =true;
					posi=1;
					golpeado = true;
				}
				if(posi==1 && !golpeado){
					moveenemy4.golpeado2 =true;
					posi=0;
					golpeado=true;
				}
				pexplosion = Instantiate(explosion, new Vector3(transform.position.x,transform.position.y+1,transform.position.z), explosion.transform.rotation);
				moveenemy4.cae =true;
				life=1;
			}



		}

		// Same 0.2 damage and death handling without activaimpacto; only the game.cadena text
		// differs.
		if(collision.gameObject.name == "FlamingBoltMobile(Clone)" && !golpeado)
		{
			animac.CrossFade("infantry_take_damage");	
			pexplosion = Instantiate(explosion, new Vector3(transform.position.x,transform.position.y+1,transform.position.z), explosion.transform.rotation);
			life-=0.2f;


			impacto= true;
			if(life<0){

				SimpleFastControlsDemo_Character.machine++;
				moveenemy4.vida=0;
				animac["deat"].speed=3;
				animac.CrossFade("deat");
				game.cadena=" DYZ killer -> Jungle";
				if(posi==0 &&  !golpeado){
					moveenemy4.golpeado=true;
					
					posi=1;
					golpeado = true;
				}
				if(posi==1 && !golpeado){
					moveenemy4.golpeado2 =true;
					posi=0;
					golpeado=true;
				}
				pexplosion = Instantiate(explosion, new Vector3(transform.position.x,transform.position.y+1,transform.position.z), explosion.transform.rotation);
				moveenemy4.cae=true;
				life=1;
			}



		}

		// Last branch: same handling as the one above, again with its own death message.
		if(collision.gameObject.name == "ElectricBeam(Clone)" && !golpeado)
		{
			animac.CrossFade("infantry_take_damage");	
			pexplosion = Instantiate(explosion, new Vector3(transform.position.x,transform.position.y+1,transform.position.z), explosion.transform.rotation);
			life-=0.2f;


			impacto= true;
			if(life<0){

				SimpleFastControlsDemo_Character.machine++;
				moveenemy4.vida=0;
				animac["deat"].speed=3;
				animac.CrossFade("deat");
				game.cadena=" CFB killer -> Jungle";

				if(posi==0 &&  !golpeado){
					moveenemy4.golpeado =true;
					posi=1;
					golpeado = true;
				}
				if(posi==1 && !golpeado){
					moveenemy4.golpeado2 =true;
					posi=0;
					golpeado=true;
				}

				pexplosion = Instantiate(explosion, new Vector3(transform.position.x,transform.position.y+1,transform.position.z), explosion.transform.rotation);
				moveenemy4.cae =true;
				// After this refill, life is back at 1 and golpeado is true, so further collisions
				// are ignored until Update's timer passes one second.
				life=1;
			}

		}
	}
}
