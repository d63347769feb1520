/*
 * Gives an enemy a life fraction shown as the x scale of a bar and lowers it when one of seven
 * spawned projectiles collides with it: 0.1 for EX_Fire and 0.05 for the rest. Every hit sets
 * SimpleFastControlsDemo_Character.activaimpacto and spawns an explosion. When life drops below
 * 0.01, the kill is reported through static fields on robot, SimpleFastControlsDemo_Character and
 * game, a death animation plays, and life is refilled to 1. Update clears this instance's impacto
 * flag after one second and ends the one-second post-kill lockout that blocks all damage.
 */
using UnityEngine;

public class colisionenemy9 : MonoBehaviour
{
    /// <summary>
    /// Seconds since the post-kill lockout began.
    /// </summary>
    private float tiempogolpeado, tiempogolpeado2;
    /// <summary>
    /// Lockout flag, set only on a kill. While it is true, every collision branch is skipped.
    /// </summary>
    private bool golpeado2, golpeado;
    /// <summary>
    /// Holds 0 or 1 and flips on each kill, choosing whether robot.golpeado or robot.golpeado2 is
    /// raised.
    /// </summary>
    private int posi;
    /// <summary>
    /// Only its "death" clip is used; hits that do not kill play no animation here.
    /// </summary>
    public Animation animac;

    public GameObject explosion;
    private GameObject pexplosion;

    /// <summary>
    /// Its x scale follows life every frame.
    /// </summary>
    public GameObject LifeG;
    private float tiempoimpacto;
    /// <summary>
    /// Per instance rather than static: set on each hit and cleared by Update after just over a
    /// second.
    /// </summary>
    private bool impacto;


    /// <summary>
    /// 1 is full life. Once it drops below 0.01 it counts as a kill and is reset to 1, so the bar
    /// is never drawn at a kill-level value.
    /// </summary>
    float life = 1f;


    void Start()
    {
        tiempogolpeado = 0;
        golpeado = false;
    }

    // Update is called once per frame
    void Update()
    {

        // Only the x axis follows life, so a hit of 0.05 narrows the bar by 5 percent.
        LifeG.transform.localScale = new Vector3(life, 1, 1);

        if (impacto)
        {
            // Timed by deltaTime, so the flag stays up for about one second whatever the frame
            // rate.
            tiempoimpacto += 1 * Time.deltaTime;
            if (tiempoimpacto > 1f)
            {
                tiempoimpacto = 0;
                impacto = false;
            }
        }

        if (golpeado)
        {
            // Lockout timer; it ends on the first frame after one full second.
            tiempogolpeado = tiempogolpeado + 1 * Time.deltaTime;
            if (tiempogolpeado > 1f)
            {
                tiempogolpeado = 0f;
                golpeado = false;
            }
        }
    }

    /// <summary>
    /// Matches the exact name of an instantiated copy, which carries Unity's "(Clone)" suffix. The
    /// names in the branches all differ, so at most one branch runs per contact.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {


        // Removes 0.1 per hit. After nine hits life is about 0.1; the tenth takes it to about 0
        // and kills.
        if (collision.gameObject.name == "EX_Fire(Clone)" && !golpeado)
        {
            SimpleFastControlsDemo_Character.activaimpacto = true;
            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            life -= .1f;
            impacto = true;
            // Testing against 0.01 rather than 0 keeps the hit count fixed. The tiny rounding left
            // after repeated float subtraction is far below 0.01 whether it lands just above or
            // just below zero.
            if (life < .01f)
            {
                SimpleFastControlsDemo_Character.activaimpacto = true;
                SimpleFastControlsDemo_Character.machine += 1;
                // Reports the kill through robot's static fields instead of moveenemy5's.
                robot.vida = 0;
                // The death clip is played at triple speed.
                animac["death"].speed = 3f;
                animac.CrossFade("death");
                // The kill message text is the same for every branch in this class.
                game.cadena = " player killer -> Desert";

                // The second if also needs !golpeado, which the first just set, so exactly one
                // robot flag is raised per kill, alternating between the two.
                if (posi == 0 && !golpeado)
                {
                    robot.golpeado = true;
                    posi = 1;
                    golpeado = true;
                }
                if (posi == 1 && !golpeado)
                {
                    robot.golpeado2 = true;
                    posi = 0;
                    golpeado = true;
                }
                // A second explosion at the same spot, so a kill spawns two effects.
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                robot.cae = true;
                // Refills life so the enemy can be damaged again once the lockout ends.
                life = 1;
            }
        }
        // Removes 0.05 per hit. About 0.05 remains after nineteen hits, and the twentieth kills.
        if (collision.gameObject.name == "PFireBeamMobile(Clone)" && !golpeado)
        {
            SimpleFastControlsDemo_Character.activaimpacto = true;
            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            life -= .05f;
            impacto = true;
            if (life < .01f)
            {
                SimpleFastControlsDemo_Character.activaimpacto = true;
                SimpleFastControlsDemo_Character.machine += 1;
                robot.vida = 0;
                animac["death"].speed = 3f;
                animac.CrossFade("death");
                game.cadena = " player killer -> Desert";

                if (posi == 0 && !golpeado)
                {
                    robot.golpeado = true;
                    posi = 1;
                    golpeado = true;
                }
                if (posi == 1 && !golpeado)
                {
                    robot.golpeado2 = true;
                    posi = 0;
                    golpeado = true;
                }
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                robot.cae = true;
                life = 1;
            }
        }
        // Same handling as PFireBeamMobile: 0.05 damage and twenty hits to kill from full.
        if (collision.gameObject.name == "PElectricBeam(Clone)" && !golpeado)
        {
            SimpleFastControlsDemo_Character.activaimpacto = true;
            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            life -= .05f;
            impacto = true;
            if (life < .01f)
            {
                SimpleFastControlsDemo_Character.activaimpacto = true;
                SimpleFastControlsDemo_Character.machine += 1;
                robot.vida = 0;
                animac["death"].speed = 3f;
                animac.CrossFade("death");
                game.cadena = " player killer -> Desert";

                if (posi == 0 && !golpeado)
                {
                    robot.golpeado = true;
                    posi = 1;
                    golpeado = true;
                }
                if (posi == 1 && !golpeado)
                {
                    robot.golpeado2 = true;
                    posi = 0;
                    golpeado = true;
                }
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                robot.cae = true;
                life = 1;
            }
        }
        // Same handling as PFireBeamMobile.
        if (collision.gameObject.name == "PPhotonShotMobile(Clone)" && !golpeado)
        {
            SimpleFastControlsDemo_Character.activaimpacto = true;
            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            life -= .05f;
            impacto = true;
            if (life < .01f)
            {
                SimpleFastControlsDemo_Character.activaimpacto = true;
                SimpleFastControlsDemo_Character.machine += 1;
                robot.vida = 0;
                animac["death"].speed = 3f;
                animac.CrossFade("death");
                game.cadena = " player killer -> Desert";

                if (posi == 0 && !golpeado)
                {
                    robot.golpeado = true;
                    posi = 1;
                    golpeado = true;
                }
                if (posi == 1 && !golpeado)
                {
                    robot.golpeado2 = true;
                    posi = 0;
                    golpeado = true;
                }
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                robot.cae = true;
                life = 1;
            }
        }
        // Same handling as PFireBeamMobile.
        if (collision.gameObject.name == "PWhirlingShot(Clone)" && !golpeado)
        {
            SimpleFastControlsDemo_Character.activaimpacto = true;
            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            life -= .05f;
            impacto = true;
            if (life < .01f)
            {
                SimpleFastControlsDemo_Character.activaimpacto = true;
                SimpleFastControlsDemo_Character.machine += 1;
                robot.vida = 0;
                animac["death"].speed = 3f;
                animac.CrossFade("death");
                game.cadena = " player killer -> Desert";

                if (posi == 0 && !golpeado)
                {
                    robot.golpeado = true;
                    posi = 1;
                    golpeado = true;
                }
                if (posi == 1 && !golpeado)
                {
                    robot.golpeado2 = true;
                    posi = 0;
                    golpeado = true;
                }
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                robot.cae = true;
                life = 1;
            }
        }
        // Same handling as PFireBeamMobile; activaimpacto is simply set twice.
        if (collision.gameObject.name == "PGreenTrail(Clone)" && !golpeado)
        {
            SimpleFastControlsDemo_Character.activaimpacto = true;
            SimpleFastControlsDemo_Character.activaimpacto = true;
            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            life -= .05f;
            impacto = true;
            if (life < .01f)
            {
                SimpleFastControlsDemo_Character.activaimpacto = true;
                SimpleFastControlsDemo_Character.machine += 1;
                robot.vida = 0;
                animac["death"].speed = 3f;
                animac.CrossFade("death");
                game.cadena = " player killer -> Desert";

                if (posi == 0 && !golpeado)
                {
                    robot.golpeado = true;
                    posi = 1;
                    golpeado = true;
                }
                if (posi == 1 && !golpeado)
                {
                    robot.golpeado2 = true;
                    posi = 0;
                    golpeado = true;
                }
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                robot.cae = true;
                life = 1;
            }
        }
        // Same handling as PFireBeamMobile: 0.05 damage.
        if (collision.gameObject.name == "LightningBall(Clone)" && !golpeado)
        {
            SimpleFastControlsDemo_Character.activaimpacto = true;
            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            life -= .05f;
            impacto = true;
            if (life < .01f)
            {
                SimpleFastControlsDemo_Character.activaimpacto = true;
                SimpleFastControlsDemo_Character.machine += 1;
                robot.vida = 0;
                animac["death"].speed = 3f;
                animac.CrossFade("death");
                game.cadena = " player killer -> Desert";

                if (posi == 0 && !golpeado)
                {
                    robot.golpeado = true;
                    posi = 1;
                    golpeado = true;
                }
                if (posi == 1 && !golpeado)
                {
                    robot.golpeado2 = true;
                    posi = 0;
                    golpeado = true;
                }
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                robot.cae = true;
                life = 1;
            }
        }
    }


}
