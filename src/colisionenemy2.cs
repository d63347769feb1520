/*
 * Tracks an enemy's life, shown by stretching a bar's x scale, and reacts to collisions with a set
 * of projectile clones matched by exact object name. Each recognised hit spawns an explosion one
 * unit above the enemy, subtracts damage, plays a damage animation and raises the static impacto
 * flag. When life drops below zero it plays the death clip, bumps
 * SimpleFastControlsDemo_Character.machine, writes a message to game.cadena, signals moveenemy2
 * through its static fields and refills life to 1. Update runs two timers: impacto clears after
 * half a second, and golpeado, which blocks every hit, clears after one second.
 */
using UnityEngine;
using UnityEngine.UI;

public class colisionenemy2 : MonoBehaviour
{
    /// <summary>
    /// Static, so one flag is shared by every instance and can be read elsewhere; each instance's
    /// Update advances its own tiempoimpacto while the flag is set, and whichever reaches 0.5 first
    /// clears it.
    /// </summary>
    public static bool impacto = false;
    /// <summary>
    /// Seconds elapsed since golpeado was set; Update resets it to zero once it passes 1.
    /// </summary>
    float tiempogolpeado;
    float tiempogolpeado2;
    bool golpeado2;
    /// <summary>
    /// When true, every collision branch is skipped; it is set only on a death and cleared by
    /// Update after one second, so the refilled life cannot be hit during that window.
    /// </summary>
    bool golpeado;
    /// <summary>
    /// Bar whose x scale mirrors life each frame; it must be assigned, because Update dereferences
    /// it every frame.
    /// </summary>
    public GameObject LifeG;
    /// <summary>
    /// Starts at 1 and falls with each hit; a hit that leaves it at exactly zero is survived
    /// because the death check is strictly below zero, e.g. EX_Fire's 1 damage takes 1 to 0 and
    /// only a second hit kills.
    /// </summary>
    float life = 1;
    /// <summary>
    /// Seconds elapsed while impacto is set, compared against 0.5.
    /// </summary>
    float tiempoimpacto;

    /// <summary>
    /// Prefab spawned on every hit and again on most deaths; each copy reuses the prefab's own
    /// rotation.
    /// </summary>
    public GameObject explosion;
    GameObject pexplosion;

    /// <summary>
    /// Must hold clips named infantry_take_damage and deat, since a death indexes the deat state
    /// directly to set its speed.
    /// </summary>
    public Animation animac;

    /// <summary>
    /// Alternates 0 and 1 across deaths so successive kills set moveenemy2.golpeado and then
    /// moveenemy2.golpeado2; it starts at 0, and the last three branches leave it unchanged.
    /// </summary>
    int posi;
    // Use this for initialization
    void Start()
    {
        // Only the post-death timer and flag are reset here; life and posi start from their field
        // initialisers, and impacto, being static, is not reset per instance.
        tiempogolpeado = 0.0f;
        golpeado = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Applied every frame before the timers run, so the bar shows full again right after a
        // death refill and empty after a single EX_Fire hit.
        LifeG.transform.localScale = new Vector3(life, 1, 1);
        if (impacto)
        {

            // Scaling by Time.deltaTime makes the 0.5 threshold half a second regardless of frame
            // rate.
            tiempoimpacto = tiempoimpacto + 1.0f * Time.deltaTime;
            if (tiempoimpacto > 0.5f)
            {
                tiempoimpacto = 0.0f;

                impacto = false;
            }
        }
        // Post-death immunity timer: after about one second golpeado clears and collisions are
        // accepted again.
        if (golpeado)
        {
            tiempogolpeado = tiempogolpeado + 1.0f * Time.deltaTime;
            if (tiempogolpeado > 1.0f)
            {
                tiempogolpeado = 0.0f;
                golpeado = false;
            }
        }

    }
    /// <summary>
    /// Uses a chain of independent ifs on the other object's exact name, including the (Clone)
    /// suffix Unity gives instantiated objects; an unrecognised name does nothing. Every branch
    /// requires !golpeado, so nothing registers during the post-death window.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        // One point of damage: the first hit takes life from 1 to 0, and the second, reaching -1,
        // kills.
        if (collision.gameObject.name == "EX_Fire(Clone)" && !golpeado)
        {

            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            life -= 1;
            impacto = true;
            animac.CrossFade("infantry_take_damage");
            // On death the enemy is not destroyed; moveenemy2.vida is zeroed and moveenemy2.cae
            // raised so that script can act, and life is refilled to 1 at the end of the block.
            if (life < 0)
            {
                SimpleFastControlsDemo_Character.machine += 1;
                moveenemy2.vida = 0;
                // Triples the playback speed of the death clip before crossfading into it.
                animac["deat"].speed = 3;
                animac.CrossFade("deat");
                game.cadena = " Jungle killer -> CLOWN";
                // Only one of these two blocks runs, because the first sets golpeado and so fails
                // the second's guard. With posi 0, a death sets moveenemy2.golpeado and posi
                // becomes 1; the next death then sets moveenemy2.golpeado2 and returns posi to 0.
                if (posi == 0 && !golpeado)
                {
                    moveenemy2.golpeado = true;
                    posi = 1;
                    golpeado = true;
                }
                if (posi == 1 && !golpeado)
                {
                    moveenemy2.golpeado2 = true;
                    posi = 0;
                    golpeado = true;
                }
                // A second explosion marks the death, on top of the one already spawned for the
                // hit itself.
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                moveenemy2.cae = true;
                life = 1;
            }

        }
        if (collision.gameObject.name == "WhirlingShot(Clone)" && !golpeado)
        {

            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            // At 0.2 per hit, five hits bring life from 1 to about zero, and the kill comes on the
            // hit that pushes it below zero, so float rounding decides whether that is the fifth
            // or the sixth.
            life -= 0.2f;
            impacto = true;
            animac.CrossFade("infantry_take_damage");
            if (life < 0)
            {
                SimpleFastControlsDemo_Character.machine += 1;
                moveenemy2.vida = 0;
                animac["deat"].speed = 3;
                animac.CrossFade("deat");
                game.cadena = " Jungle killer -> CLOWN";
                if (posi == 0 && !golpeado)
                {
                    moveenemy2.golpeado = true;
                    posi = 1;
                    golpeado = true;
                }
                if (posi == 1 && !golpeado)
                {
                    moveenemy2.golpeado2 = true;
                    posi = 0;
                    golpeado = true;
                }
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                moveenemy2.cae = true;
                life = 1;
            }

        }
        // Same flow as WhirlingShot; only the message written to game.cadena differs.
        if (collision.gameObject.name == "FlamingBoltMobile(Clone)" && !golpeado)
        {

            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            life -= 0.2f;
            impacto = true;
            animac.CrossFade("infantry_take_damage");
            if (life < 0)
            {
                SimpleFastControlsDemo_Character.machine += 1;
                moveenemy2.vida = 0;
                animac["deat"].speed = 3;
                animac.CrossFade("deat");
                game.cadena = " DYZ killer -> CLOWN";
                if (posi == 0 && !golpeado)
                {
                    moveenemy2.golpeado = true;
                    posi = 1;
                    golpeado = true;
                }
                if (posi == 1 && !golpeado)
                {
                    moveenemy2.golpeado2 = true;
                    posi = 0;
                    golpeado = true;
                }
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                moveenemy2.cae = true;
                life = 1;
            }

        }


        // Projectiles with a P prefix also raise SimpleFastControlsDemo_Character.activaimpacto on
        // every hit, not only on death; otherwise they follow the 0.2-damage, alternating-posi
        // flow.
        if (collision.gameObject.name == "PFireBeamMobile(Clone)" && !golpeado)
        {
            SimpleFastControlsDemo_Character.activaimpacto = true;
            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            life -= 0.2f;
            animac.CrossFade("infantry_take_damage");
            impacto = true;
            if (life < 0)
            {
                animac["deat"].speed = 3;
                animac.CrossFade("deat");
                SimpleFastControlsDemo_Character.activaimpacto = true;
                SimpleFastControlsDemo_Character.machine += 1;
                moveenemy2.vida = 0;
                game.cadena = " player killer ->CLOWN";
                if (posi == 0 && !golpeado)
                {
                    moveenemy2.golpeado = true;
                    posi = 1;
                    golpeado = true;
                }
                if (posi == 1 && !golpeado)
                {
                    moveenemy2.golpeado2 = true;
                    posi = 0;
                    golpeado = true;
                }
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                moveenemy2.cae = true;
                life = 1;
            }

        }
        // The PElectricBeam, PPhotonShotMobile, PWhirlingShot and PGreenTrail branches repeat the
        // PFireBeamMobile handling with the same kind of game.cadena message.
        if (collision.gameObject.name == "PElectricBeam(Clone)" && !golpeado)
        {
            SimpleFastControlsDemo_Character.activaimpacto = true;
            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            animac.CrossFade("infantry_take_damage");
            life -= 0.2f;
            impacto = true;
            if (life < 0)
            {
                animac["deat"].speed = 3;
                animac.CrossFade("deat");
                SimpleFastControlsDemo_Character.activaimpacto = true;
                SimpleFastControlsDemo_Character.machine += 1;
                moveenemy2.vida = 0;
                game.cadena = " player killer ->CLOWN";
                if (posi == 0 && !golpeado)
                {
                    moveenemy2.golpeado = true;
                    posi = 1;
                    golpeado = true;
                }
                if (posi == 1 && !golpeado)
                {
                    moveenemy2.golpeado2 = true;
                    posi = 0;
                    golpeado = true;
                }
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                moveenemy2.cae = true;
                life = 1;
            }
        }

        if (collision.gameObject.name == "PPhotonShotMobile(Clone)" && !golpeado)
        {
            SimpleFastControlsDemo_Character.activaimpacto = true;
            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            animac.CrossFade("infantry_take_damage");
            life -= 0.2f;
            impacto = true;
            if (life < 0)
            {
                animac["deat"].speed = 3;
                animac.CrossFade("deat");
                SimpleFastControlsDemo_Character.activaimpacto = true;
                SimpleFastControlsDemo_Character.machine += 1;
                moveenemy2.vida = 0;
                game.cadena = " player killer -> CLOWN";
                if (posi == 0 && !golpeado)
                {
                    moveenemy2.golpeado = true;
                    posi = 1;
                    golpeado = true;
                }
                if (posi == 1 && !golpeado)
                {
                    moveenemy2.golpeado2 = true;
                    posi = 0;
                    golpeado = true;
                }
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                moveenemy2.cae = true;
                life = 1;
            }
        }
        if (collision.gameObject.name == "PWhirlingShot(Clone)" && !golpeado)
        {
            SimpleFastControlsDemo_Character.activaimpacto = true;
            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            animac.CrossFade("infantry_take_damage");
            life -= 0.2f;
            impacto = true;
            if (life < 0)
            {
                animac["deat"].speed = 3;
                animac.CrossFade("deat");
                SimpleFastControlsDemo_Character.activaimpacto = true;
                SimpleFastControlsDemo_Character.machine += 1;
                moveenemy2.vida = 0;
                game.cadena = " player killer -> CLOWN";
                if (posi == 0 && !golpeado)
                {
                    moveenemy2.golpeado = true;
                    posi = 1;
                    golpeado = true;
                }
                if (posi == 1 && !golpeado)
                {
                    moveenemy2.golpeado2 = true;
                    posi = 0;
                    golpeado = true;
                }
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                moveenemy2.cae = true;
                life = 1;
            }
        }
        if (collision.gameObject.name == "PGreenTrail(Clone)" && !golpeado)
        {
            SimpleFastControlsDemo_Character.activaimpacto = true;
            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            animac.CrossFade("infantry_take_damage");
            life -= 0.2f;
            impacto = true;
            if (life < 0)
            {
                animac["deat"].speed = 3;
                animac.CrossFade("deat");
                SimpleFastControlsDemo_Character.activaimpacto = true;
                SimpleFastControlsDemo_Character.machine += 1;
                moveenemy2.vida = 0;
                game.cadena = " player killer ->CLOWN";
                if (posi == 0 && !golpeado)
                {
                    moveenemy2.golpeado = true;
                    posi = 1;
                    golpeado = true;
                }
                if (posi == 1 && !golpeado)
                {
                    moveenemy2.golpeado2 = true;
                    posi = 0;
                    golpeado = true;
                }
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                moveenemy2.cae = true;
                life = 1;
            }
        }

        // Unlike the branches above, a death here spawns no second explosion, always sets
        // moveenemy2.golpeado whatever posi holds, and leaves posi unchanged, so the next
        // alternating death follows from its previous value.
        if (collision.gameObject.name == "LightningBall(Clone)" && !golpeado)
        {

            SimpleFastControlsDemo_Character.activaimpacto = true;
            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            animac.CrossFade("infantry_take_damage");
            life -= 0.2f;
            impacto = true;
            if (life < 0)
            {
                animac["deat"].speed = 3;
                animac.CrossFade("deat");
                SimpleFastControlsDemo_Character.activaimpacto = true;
                SimpleFastControlsDemo_Character.machine += 1;
                moveenemy2.vida = 0;
                game.cadena = " player killer -> CLOWN";
                moveenemy2.golpeado = true;
                golpeado = true;
                moveenemy2.cae = true;
                life = 1;
            }
        }
        // No activaimpacto here; a death always sets moveenemy2.golpeado2 and bypasses posi, while
        // still spawning the death explosion.
        if (collision.gameObject.name == "GreenTrail(Clone)" && !golpeado)
        {

            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            animac.CrossFade("infantry_take_damage");
            life -= 0.2f;
            impacto = true;
            if (life < 0)
            {
                animac["deat"].speed = 3;
                animac.CrossFade("deat");
                SimpleFastControlsDemo_Character.machine += 1;
                moveenemy2.vida = 0;
                game.cadena = " Desert killer -> CLOWN";
                moveenemy2.golpeado2 = true;
                golpeado = true;
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                moveenemy2.cae = true;
                life = 1;
            }
        }
        // A death here always sets moveenemy2.golpeado, never golpeado2, and also leaves posi
        // unchanged.
        if (collision.gameObject.name == "ElectricBeam(Clone)" && !golpeado)
        {
            pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
            animac.CrossFade("infantry_take_damage");
            life -= 0.2f;
            impacto = true;
            if (life < 0)
            {
                animac["deat"].speed = 3;
                animac.CrossFade("deat");
                SimpleFastControlsDemo_Character.machine += 1;
                moveenemy2.vida = 0;
                game.cadena = " CFB killer -> CLOWN";
                moveenemy2.golpeado = true;
                golpeado = true;
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), explosion.transform.rotation);
                moveenemy2.cae = true;
                life = 1;
            }
        }


    }

}
