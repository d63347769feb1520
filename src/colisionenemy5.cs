/*
 * Tracks an enemy's life as a fraction, shows it as the x scale of a bar object, and lowers it
 * whenever a spawned projectile with one of eleven listed names collides with the enemy. Each hit
 * plays a damage animation and spawns an explosion one unit above the enemy. When life falls below
 * zero, the kill is reported through static fields on moveenemy5, SimpleFastControlsDemo_Character
 * and game, a death animation plays, and life is refilled to 1. Update runs two timers: one clears
 * the static impacto flag after half a second, the other ends the one-second lockout that follows
 * a kill. Update also raises moveenemy5.perdio whenever moveenemy5.vida is negative.
 */
using UnityEngine;

public class colisionenemy5 : MonoBehaviour
{
    /// <summary>
    /// Bar whose x scale Update sets to life every frame, so it shrinks horizontally as damage
    /// lands: 1 at full life, 0 after a single EX_Fire hit.
    /// </summary>
    public GameObject LifeG;
    /// <summary>
    /// Seconds that impacto has been true; set back to 0 once it passes half a second.
    /// </summary>
    private float tiempoimpacto;
    /// <summary>
    /// Seconds since the post-kill lockout began.
    /// </summary>
    private float tiempogolpeado, tiempogolpeado2;
    /// <summary>
    /// Lockout flag, set only by a kill. While it is true, every collision branch is skipped, so no
    /// hit does damage for about a second after a kill. Non-lethal hits never set it.
    /// </summary>
    private bool golpeado, golpeado2;
    public GameObject explosion;
    private GameObject pexplosion;
    /// <summary>
    /// Static, so it is shared by every colisionenemy5 instance and can be read outside this class.
    /// A hit on any instance sets it, and the first instance whose own timer passes 0.5 clears it
    /// for all of them.
    /// </summary>
    public static bool impacto = false;
    /// <summary>
    /// Its clips are looked up by name: "infantry_take_damage" on every hit and "deat" on a kill.
    /// </summary>
    public Animation animac;

    /// <summary>
    /// Holds 0 or 1 and flips on each kill, choosing whether moveenemy5.golpeado or
    /// moveenemy5.golpeado2 is raised.
    /// </summary>
    private int posi;


    /// <summary>
    /// 1 is full life. EX_Fire removes 1 and every other listed projectile removes 0.2. A value
    /// below zero counts as a kill and is immediately reset to 1, so Update never draws a negative
    /// bar.
    /// </summary>
    float life = 1f;


    /// <summary>
    /// Puts the lockout in its idle state; these values match the field defaults.
    /// </summary>
    void Start()
    {
        tiempogolpeado = 0;
        golpeado = false;
    }

    // Update is called once per frame
    void Update()
    {

        LifeG.transform.localScale = new Vector3(life, 1, 1);
        // The kill path below sets moveenemy5.vida to 0, which does not pass this test; only a
        // negative value sets perdio.
        if (moveenemy5.vida < 0)
        {
            moveenemy5.perdio = true;
        }



        if (impacto)
        {
            // Scaling by deltaTime makes the timer count seconds whatever the frame rate; at 60
            // fps it clears after about 30 frames.
            tiempoimpacto += 1 * Time.deltaTime;
            if (tiempoimpacto > .5f)
            {
                tiempoimpacto = 0;
                impacto = false;
            }
        }


        if (golpeado)
        {
            // Same seconds counter for the lockout, which ends on the first frame after one full
            // second has passed.
            tiempogolpeado = tiempogolpeado + 1 * Time.deltaTime;
            if (tiempogolpeado > 1f)
            {
                tiempogolpeado = 0f;
                golpeado = false;
            }
        }
    }


    /// <summary>
    /// Matches the other object by its exact name. Unity gives copies made by Instantiate the
    /// "(Clone)" suffix, so only spawned projectiles match. The branches are separate ifs, but
    /// their names all differ, so at most one runs per contact.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {


        // Heaviest hit. From full life, the first hit leaves 0, which is not below zero; the
        // second leaves -1 and kills. That takes two hits.
        if (collision.gameObject.name == "EX_Fire(Clone)" && !golpeado)
        {
            animac.CrossFade("infantry_take_damage");
            // Spawns the effect one unit above the enemy with the prefab's own rotation. The
            // stored reference is replaced on every spawn.
            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            life -= 1;
            impacto = true;
            // Kill path. Life must be strictly negative, so reaching exactly 0 is not enough.
            if (life < 0f)
            {
                // Kill counter, incremented once per kill.
                SimpleFastControlsDemo_Character.machine += 1;
                moveenemy5.vida = 0;
                // Plays the death clip at triple speed. Its CrossFade comes after the damage
                // CrossFade above, so the death clip is the last one faded to.
                animac["deat"].speed = 3f;
                animac.CrossFade("deat");
                // The message text differs by projectile name; the player-fired projectiles set a
                // different text from the others.
                game.cadena = " CLOWN killer -> CFB";

                // Only one of these two ifs can run per kill, because the first sets golpeado and
                // the second also needs !golpeado. Example: posi 0 raises moveenemy5.golpeado and
                // becomes 1; the next kill raises golpeado2 and returns posi to 0.
                if (posi == 0 && !golpeado)
                {
                    moveenemy5.golpeado = true;
                    posi = 1;
                    golpeado = true;
                }
                if (posi == 1 && !golpeado)
                {
                    moveenemy5.golpeado2 = true;
                    posi = 0;
                    golpeado = true;
                }
                // A second explosion at the same spot, so a kill spawns two effects in total.
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                moveenemy5.cae = true;
                // Refilling life lets the same enemy be damaged and killed again once the lockout
                // ends.
                life = 1;
            }
        }

        // Removes 0.2 per hit: 1, 0.8, 0.6, 0.4, 0.2, then about 0. Float rounding decides whether
        // the fifth or the sixth hit takes life below zero.
        if (collision.gameObject.name == "FireBeamMobile(Clone)" && !golpeado)
        {
            animac.CrossFade("infantry_take_damage");
            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            life -= .2f;
            impacto = true;
            if (life < 0f)
            {
                SimpleFastControlsDemo_Character.machine += 1;
                moveenemy5.vida = 0;
                animac["deat"].speed = 3f;
                animac.CrossFade("deat");
                game.cadena = " CLOWN killer -> CFB";

                if (posi == 0 && !golpeado)
                {
                    moveenemy5.golpeado = true;
                    posi = 1;
                    golpeado = true;
                }
                if (posi == 1 && !golpeado)
                {
                    moveenemy5.golpeado2 = true;
                    posi = 0;
                    golpeado = true;
                }
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                moveenemy5.cae = true;
                life = 1;
            }
        }
        // Player-fired beam. It sets activaimpacto on every hit and again on a kill; otherwise it
        // matches the FireBeamMobile branch, including the 0.2 damage.
        if (collision.gameObject.name == "PFireBeamMobile(Clone)" && !golpeado)
        {
            SimpleFastControlsDemo_Character.activaimpacto = true;
            animac.CrossFade("infantry_take_damage");
            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            life -= .2f;
            impacto = true;
            if (life < 0f)
            {
                SimpleFastControlsDemo_Character.activaimpacto = true;
                SimpleFastControlsDemo_Character.machine += 1;
                moveenemy5.vida = 0;
                animac["deat"].speed = 3f;
                animac.CrossFade("deat");
                game.cadena = " player killer ->  CFB";

                if (posi == 0 && !golpeado)
                {
                    moveenemy5.golpeado = true;
                    posi = 1;
                    golpeado = true;
                }
                if (posi == 1 && !golpeado)
                {
                    moveenemy5.golpeado2 = true;
                    posi = 0;
                    golpeado = true;
                }
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                moveenemy5.cae = true;
                life = 1;
            }
        }
        // Same handling as PFireBeamMobile: activaimpacto, 0.2 damage, and the player kill
        // message.
        if (collision.gameObject.name == "PElectricBeam(Clone)" && !golpeado)
        {
            SimpleFastControlsDemo_Character.activaimpacto = true;
            animac.CrossFade("infantry_take_damage");
            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            life -= .2f;
            impacto = true;
            if (life < 0f)
            {
                SimpleFastControlsDemo_Character.activaimpacto = true;
                SimpleFastControlsDemo_Character.machine += 1;
                moveenemy5.vida = 0;
                animac["deat"].speed = 3f;
                animac.CrossFade("deat");
                game.cadena = " player killer ->  CFB";

                if (posi == 0 && !golpeado)
                {
                    moveenemy5.golpeado = true;
                    posi = 1;
                    golpeado = true;
                }
                if (posi == 1 && !golpeado)
                {
                    moveenemy5.golpeado2 = true;
                    posi = 0;
                    golpeado = true;
                }
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                moveenemy5.cae = true;
                life = 1;
            }
        }
        // Same handling as PFireBeamMobile.
        if (collision.gameObject.name == "PPhotonShotMobile(Clone)" && !golpeado)
        {
            SimpleFastControlsDemo_Character.activaimpacto = true;
            animac.CrossFade("infantry_take_damage");
            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            life -= .2f;
            impacto = true;
            if (life < 0f)
            {
                SimpleFastControlsDemo_Character.activaimpacto = true;
                SimpleFastControlsDemo_Character.machine += 1;
                moveenemy5.vida = 0;
                animac["deat"].speed = 3f;
                animac.CrossFade("deat");
                game.cadena = " player killer ->  CFB";

                if (posi == 0 && !golpeado)
                {
                    moveenemy5.golpeado = true;
                    posi = 1;
                    golpeado = true;
                }
                if (posi == 1 && !golpeado)
                {
                    moveenemy5.golpeado2 = true;
                    posi = 0;
                    golpeado = true;
                }
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                moveenemy5.cae = true;
                life = 1;
            }
        }
        // Same handling as PFireBeamMobile. It is separate from the WhirlingShot branch further
        // down, which does not set activaimpacto.
        if (collision.gameObject.name == "PWhirlingShot(Clone)" && !golpeado)
        {
            SimpleFastControlsDemo_Character.activaimpacto = true;
            animac.CrossFade("infantry_take_damage");
            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            life -= .2f;
            impacto = true;
            if (life < 0f)
            {
                SimpleFastControlsDemo_Character.activaimpacto = true;
                SimpleFastControlsDemo_Character.machine += 1;
                moveenemy5.vida = 0;
                animac["deat"].speed = 3f;
                animac.CrossFade("deat");
                game.cadena = " player killer ->  CFB";

                if (posi == 0 && !golpeado)
                {
                    moveenemy5.golpeado = true;
                    posi = 1;
                    golpeado = true;
                }
                if (posi == 1 && !golpeado)
                {
                    moveenemy5.golpeado2 = true;
                    posi = 0;
                    golpeado = true;
                }
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                moveenemy5.cae = true;
                life = 1;
            }
        }
        // Same handling as PFireBeamMobile. It is separate from the GreenTrail branch, which does
        // not set activaimpacto.
        if (collision.gameObject.name == "PGreenTrail(Clone)" && !golpeado)
        {
            SimpleFastControlsDemo_Character.activaimpacto = true;
            animac.CrossFade("infantry_take_damage");
            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            life -= .2f;
            impacto = true;
            if (life < 0f)
            {
                SimpleFastControlsDemo_Character.activaimpacto = true;
                SimpleFastControlsDemo_Character.machine += 1;
                moveenemy5.vida = 0;
                animac["deat"].speed = 3f;
                animac.CrossFade("deat");
                game.cadena = " player killer -> CFB";

                if (posi == 0 && !golpeado)
                {
                    moveenemy5.golpeado = true;
                    posi = 1;
                    golpeado = true;
                }
                if (posi == 1 && !golpeado)
                {
                    moveenemy5.golpeado2 = true;
                    posi = 0;
                    golpeado = true;
                }
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                moveenemy5.cae = true;
                life = 1;
            }
        }
        // Has no P prefix but still sets activaimpacto, with the same 0.2 damage.
        if (collision.gameObject.name == "LightningBall(Clone)" && !golpeado)
        {
            SimpleFastControlsDemo_Character.activaimpacto = true;
            animac.CrossFade("infantry_take_damage");
            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            life -= .2f;
            impacto = true;
            if (life < 0f)
            {
                SimpleFastControlsDemo_Character.activaimpacto = true;
                SimpleFastControlsDemo_Character.machine += 1;
                moveenemy5.vida = 0;
                animac["deat"].speed = 3f;
                animac.CrossFade("deat");
                game.cadena = " player killer -> CFB";

                if (posi == 0 && !golpeado)
                {
                    moveenemy5.golpeado = true;
                    posi = 1;
                    golpeado = true;
                }
                if (posi == 1 && !golpeado)
                {
                    moveenemy5.golpeado2 = true;
                    posi = 0;
                    golpeado = true;
                }
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                moveenemy5.cae = true;
                life = 1;
            }
        }

        // Removes 0.2 without setting activaimpacto; only its kill message differs from
        // FireBeamMobile.
        if (collision.gameObject.name == "GreenTrail(Clone)" && !golpeado)
        {
            animac.CrossFade("infantry_take_damage");
            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            life -= .2f;
            impacto = true;
            if (life < 0f)
            {
                SimpleFastControlsDemo_Character.machine += 1;
                moveenemy5.vida = 0;
                animac["deat"].speed = 3f;
                animac.CrossFade("deat");
                game.cadena = " Desert killer -> CFB";

                if (posi == 0 && !golpeado)
                {
                    moveenemy5.golpeado = true;
                    posi = 1;
                    golpeado = true;
                }
                if (posi == 1 && !golpeado)
                {
                    moveenemy5.golpeado2 = true;
                    posi = 0;
                    golpeado = true;
                }
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                moveenemy5.cae = true;
                life = 1;
            }
        }
        // Same handling as GreenTrail apart from the kill message.
        if (collision.gameObject.name == "FlamingBoltMobile(Clone)" && !golpeado)
        {
            animac.CrossFade("infantry_take_damage");
            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            life -= .2f;
            impacto = true;
            if (life < 0f)
            {
                SimpleFastControlsDemo_Character.machine += 1;
                moveenemy5.vida = 0;
                animac["deat"].speed = 3f;
                animac.CrossFade("deat");
                game.cadena = " DYZ killer -> CFB";

                if (posi == 0 && !golpeado)
                {
                    moveenemy5.golpeado = true;
                    posi = 1;
                    golpeado = true;
                }
                if (posi == 1 && !golpeado)
                {
                    moveenemy5.golpeado2 = true;
                    posi = 0;
                    golpeado = true;
                }
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                moveenemy5.cae = true;
                life = 1;
            }
        }
        // Removes 0.2 without setting activaimpacto.
        if (collision.gameObject.name == "WhirlingShot(Clone)" && !golpeado)
        {

            animac.CrossFade("infantry_take_damage");
            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            life -= .2f;
            impacto = true;
            if (life < 0f)
            {


                // The death clip starts after the explosions in this branch; because it all
                // happens in one call, the result matches the other branches.
                SimpleFastControlsDemo_Character.machine += 1;
                moveenemy5.vida = 0;
                game.cadena = " Jungle killer -> CFB";

                if (posi == 0 && !golpeado)
                {
                    moveenemy5.golpeado = true;
                    posi = 1;
                    golpeado = true;
                }
                if (posi == 1 && !golpeado)
                {
                    moveenemy5.golpeado2 = true;
                    posi = 0;
                    golpeado = true;
                }
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                animac["deat"].speed = 3f;
                animac.CrossFade("deat");
                moveenemy5.cae = true;
                life = 1;
            }
        }
    }



}
