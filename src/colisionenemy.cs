/*
 * Gives an enemy a health bar and reacts to hits from projectile clones, which it recognises by
 * object name. Each recognised hit spawns an explosion one unit above the enemy, lowers life, and
 * raises the shared impacto flag. When life falls below zero, the hit adds to
 * SimpleFastControlsDemo_Character.machine, plays "deat" at triple speed, writes a kill message to
 * game.cadena, and raises moveenemy1 flags. It then refills life to 1. Update draws the bar from
 * life and times out the impacto and golpeado flags, and golpeado makes OnCollisionEnter ignore
 * every hit for a second after a kill.
 */
using UnityEngine;

public class colisionenemy : MonoBehaviour {

	/// <summary>
	/// Because this flag is static, every instance's Update advances its own timer while it is set.
	/// With several instances present, whichever timer passes 0.5 first clears it for all of them.
	/// </summary>
	public static bool impacto=false;
	float tiempogolpeado;
	float tiempogolpeado2;
	bool golpeado2;
	bool golpeado;
	/// <summary>
	/// posi alternates between 0 and 1 on successive kills. It decides whether moveenemy1.golpeado
	/// or moveenemy1.golpeado2 is raised.
	/// </summary>
	int posi;
	public Animation animac;
	public GameObject explosion;
	private GameObject pexplosion;
	public GameObject LifeG;
	float tiempoimpacto;
	/// <summary>
	/// 1 is full health. The value is written straight into the bar's x scale, so 0.4 shows a bar
	/// at 40 percent width.
	/// </summary>
	private float life=1;
	// Use this for initialization
	void Start () {
	
		tiempogolpeado = 0;
		golpeado = false;

	}
	
	// Update is called once per frame
	void Update () {
		// life is refilled within the same collision call that takes it below zero, so the bar
		// never shows a negative width.
		LifeG.transform.localScale = new Vector3 (life, 1, 1);	
		if (impacto) {
			tiempoimpacto+=1*Time.deltaTime;
			// The timer is reset together with the flag, so the next hit gets a full 0.5 seconds.
			if(tiempoimpacto>.5f) {
				tiempoimpacto=0;
				impacto=false;
			}
		}


		// golpeado is set only by a kill. Each branch below requires it to be false, so further
		// hits are ignored for one second after a kill.
		if (golpeado) {
			tiempogolpeado+=1*Time.deltaTime;
			if(tiempogolpeado>1f) {
				tiempogolpeado=0;
				golpeado = false;

			}
		}

	}

	/// <summary>
	/// Each branch tests a different object name, so at most one branch handles a given collision
	/// even though the branches are not chained with else.
	/// </summary>
	void OnCollisionEnter(Collision collision) {
		// This projectile removes a whole point of life. The first hit takes life from 1 to 0,
		// which is not below zero, so a second hit, taking it to -1, is needed for the kill.
		if (collision.gameObject.name == ("EX_Fire(Clone)") && golpeado==false) {
			// The explosion prefab's own rotation is used, and the position is raised by 1 unit
			// from the enemy's.
			pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
			life -= 1;
			impacto=true;
			if (life < 0) {
				
				SimpleFastControlsDemo_Character.machine +=1;
				animac ["deat"].speed=3;
				animac.CrossFade ("deat");
				moveenemy1.life=10;
				moveenemy1.vida=0;
				game.cadena=" Jungle killer -> desert";
				// The outer test already requires golpeado to be false, so this choice depends
				// only on posi. Setting golpeado to true here makes the next block fail, so
				// exactly one moveenemy1 flag is raised per kill. Example: the first kill raises
				// golpeado and sets posi to 1, and the second kill raises golpeado2 and sets posi
				// back to 0.
				if(posi==0&&golpeado==false)
				{
					moveenemy1.golpeado=true;
					posi=1;
					golpeado=true;
				}
				if(posi==1&&golpeado==false)
				{
					
					moveenemy1.golpeado2=true;
					posi=0;
					golpeado=true;

				}
				pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);

				moveenemy1.cae=true;
				


				// The refill lets the same enemy be killed again after the one-second lock,
				// starting from full health.
				life = 1;
			}
		}

		// Hits of 0.2 bring life from 1 to about zero after five hits. The test is strictly below
		// zero, so float rounding decides whether the kill lands on the fifth or the sixth hit.
		if (collision.gameObject.name == ("WhirlingShot(Clone)") && golpeado==false) {
			pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
			life -= 0.2f;
			animac.CrossFade("infantry_take_damage");
			impacto=true;
			if (life < 0) {

				SimpleFastControlsDemo_Character.machine +=1;
				moveenemy1.vida=0;
				animac ["deat"].speed=3;
				animac.CrossFade ("deat");
				// This branch and the EX_Fire one also set moveenemy1.life to 10; the branches
				// below do not.
				moveenemy1.life=10;
				game.cadena=" Jungle killer -> desert";
				if(posi==0&&golpeado==false)
				{
					moveenemy1.golpeado=true;
					posi=1;
					golpeado=true;
				}
				if(posi==1&&golpeado==false)
				{
					
					moveenemy1.golpeado2=true;
					posi=0;
					golpeado=true;
					
				}
				pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);

				moveenemy1.cae=true;
			
				life = 1;
			}
		}

		// This branch differs from the one above only in its message and in leaving
		// moveenemy1.life unchanged.
		if (collision.gameObject.name == ("FlamingBoltMobile(Clone)") && golpeado==false) {
			pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
			life -= 0.2f;
			impacto=true;
			animac.CrossFade("infantry_take_damage");
			if (life < 0) {

				SimpleFastControlsDemo_Character.machine +=1;
				moveenemy1.vida=0;
				animac ["deat"].speed=3;
				animac.CrossFade ("deat");
				game.cadena=" DYZ killer -> Desert";
				if(posi==0&&golpeado==false)
				{
					moveenemy1.golpeado=true;
					posi=1;
					golpeado=true;
				}
				if(posi==1&&golpeado==false)
				{

					moveenemy1.golpeado2=true;
					posi=0;
					golpeado=true;



				}
				pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);

				moveenemy1.cae=true;
				

				life = 1;
			}
		}

		if (collision.gameObject.name == ("FireBeamMobile(Clone)") && golpeado==false) {
			pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
			life -= 0.2f;
			impacto=true;
			animac.CrossFade("infantry_take_damage");
			if (life < 0) {

				SimpleFastControlsDemo_Character.machine +=1;
				moveenemy1.vida=0;
				animac ["deat"].speed=3;
				animac.CrossFade ("deat");
				game.cadena=" CLOWN killer -> Desert";
				if(posi==0&&golpeado==false)
				{
					moveenemy1.golpeado=true;
					posi=1;
					golpeado=true;
				}
				if(posi==1&&golpeado==false)
				{
				
					moveenemy1.golpeado2=true;
					posi=0;
					golpeado=true;

				}
				pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);

				moveenemy1.cae=true;
			

				life = 1;
			}
		}

		// The branches whose names start with P also set
		// SimpleFastControlsDemo_Character.activaimpacto, once on every hit and once more on the
		// kill.
		if (collision.gameObject.name == ("PFireBeamMobile(Clone)") && golpeado==false) {
			SimpleFastControlsDemo_Character.activaimpacto=true;
			pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
			life -= 0.2f;
			impacto=true;
			animac.CrossFade("infantry_take_damage");
			if (life < 0) {
				SimpleFastControlsDemo_Character.activaimpacto=true;
				SimpleFastControlsDemo_Character.machine +=1;
				moveenemy1.vida=0;
				animac ["deat"].speed=3;
				animac.CrossFade ("deat");
				game.cadena=" player killer -> Desert";
				if(posi==0&&golpeado==false)
				{
					moveenemy1.golpeado=true;
					posi=1;
					golpeado=true;
				}
				if(posi==1&&golpeado==false)
				{
			
					moveenemy1.golpeado2=true;
					posi=0;
					golpeado=true;

				}
				pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);

				moveenemy1.cae=true;
	

				life = 1;
			}
		}

		if (collision.gameObject.name == ("PElectricBeam(Clone)") && golpeado==false) {
			SimpleFastControlsDemo_Character.activaimpacto=true;
			pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
			life -= 0.2f;
			impacto=true;
			animac.CrossFade("infantry_take_damage");
			if (life < 0) {
				SimpleFastControlsDemo_Character.activaimpacto=true;
				SimpleFastControlsDemo_Character.machine +=1;
				moveenemy1.vida=0;
				animac ["deat"].speed=3;
				animac.CrossFade ("deat");
				game.cadena=" player killer -> Desert";
				if(posi==0&&golpeado==false)
				{
					moveenemy1.golpeado=true;
					posi=1;
					golpeado=true;
				}
				if(posi==1&&golpeado==false)
				{
				
					moveenemy1.golpeado2=true;
					posi=0;
					golpeado=true;

				}
				pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);

				moveenemy1.cae=true;
	
				
				life = 1;
			}
		}

		if (collision.gameObject.name == ("PPhotonShotMobile(Clone)") && golpeado==false) {
			SimpleFastControlsDemo_Character.activaimpacto=true;
			pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
			life -= 0.2f;
			impacto=true;
			animac.CrossFade("infantry_take_damage");
			if (life < 0) {
				SimpleFastControlsDemo_Character.activaimpacto=true;
				SimpleFastControlsDemo_Character.machine +=1;
				moveenemy1.vida=0;
				animac ["deat"].speed=3;
				animac.CrossFade ("deat");
				game.cadena=" player killer -> Desert";
				if(posi==0&&golpeado==false)
				{
					moveenemy1.golpeado=true;
					posi=1;
					golpeado=true;
				}
				if(posi==1&&golpeado==false)
				{
				
					moveenemy1.golpeado2=true;
					posi=0;
					golpeado=true;

				}
				pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);

				moveenemy1.cae=true;
	

				life = 1;
			}
		}

		if (collision.gameObject.name == ("PWhirlingShot(Clone)") && golpeado==false) {
			SimpleFastControlsDemo_Character.activaimpacto=true;
			pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
			life -= 0.2f;
			impacto=true;
			animac.CrossFade("infantry_take_damage");
			if (life < 0) {
				SimpleFastControlsDemo_Character.activaimpacto=true;
				SimpleFastControlsDemo_Character.machine +=1;
				moveenemy1.vida=0;
				animac ["deat"].speed=3;
				animac.CrossFade ("deat");
				game.cadena=" player killer -> Desert";
				if(posi==0&&golpeado==false)
				{
					moveenemy1.golpeado=true;
					posi=1;
					golpeado=true;
				}
				if(posi==1&&golpeado==false)
				{
				
					moveenemy1.golpeado2=true;
					posi=0;
					golpeado=true;

				}
				pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);

				moveenemy1.cae=true;
	

				life = 1;
			}
		}

		if (collision.gameObject.name == ("PGreenTrail(Clone)") && golpeado==false) {
			SimpleFastControlsDemo_Character.activaimpacto=true;
			SimpleFastControlsDemo_Character.activaimpacto=true;
			pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
			life -= 0.2f;
			impacto=true;
			animac.CrossFade("infantry_take_damage");
			if (life < 0) {
				SimpleFastControlsDemo_Character.activaimpacto=true;
				SimpleFastControlsDemo_Character.machine +=1;
				moveenemy1.vida=0;
				animac ["deat"].speed=3;
				animac.CrossFade ("deat");
				game.cadena=" player killer -> Desert";
				if(posi==0&&golpeado==false)
				{
					moveenemy1.golpeado=true;
					posi=1;
					golpeado=true;
				}
				if(posi==1&&golpeado==false)
				{
				
					moveenemy1.golpeado2=true;
					posi=0;
					golpeado=true;

				}
				pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);

				moveenemy1.cae=true;
	

				life = 1;
			}
		}

		// This branch neither plays the damage animation nor sets moveenemy1.vida to 0, although
		// it still raises moveenemy1.cae.
		if (collision.gameObject.name == ("LightningBall(Clone)") && golpeado==false) {
			SimpleFastControlsDemo_Character.activaimpacto=true;
			pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
			life -= 0.2f;
			impacto=true;
			if (life < 0) {
				SimpleFastControlsDemo_Character.activaimpacto=true;
				SimpleFastControlsDemo_Character.machine +=1;
				animac ["deat"].speed=3;
				animac.CrossFade ("deat");
				game.cadena=" player killer -> Desert";
				if(posi==0&&golpeado==false)
				{
					moveenemy1.golpeado=true;
					posi=1;
					golpeado=true;
				}
				if(posi==1&&golpeado==false)
				{
				
					moveenemy1.golpeado2=true;
					posi=0;
					golpeado=true;

				}
				pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);

				moveenemy1.cae=true;
				
				
				life = 1;
			}
		}

		// Like the LightningBall branch, this one skips the damage animation and moveenemy1.vida,
		// and it also leaves activaimpacto untouched.
		if (collision.gameObject.name == ("ElectricBeam(Clone)") && golpeado==false) {
			pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
			life -= 0.2f;
			impacto=true;
			if (life < 0) {

				SimpleFastControlsDemo_Character.machine +=1;
				animac ["deat"].speed=3;
				animac.CrossFade ("deat");
				game.cadena=" CFB killer -> Desert";
				if(posi==0&&golpeado==false)
				{
					moveenemy1.golpeado=true;
					posi=1;
					golpeado=true;
				}
				if(posi==1&&golpeado==false)
				{
				
					moveenemy1.golpeado2=true;
					posi=0;
					golpeado=true;

				}
				pexplosion = Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);

				moveenemy1.cae=true;
				
				life = 1;
			}
		}

	}
}
