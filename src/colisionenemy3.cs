/*
 * Tracks one enemy's health as projectiles hit it, shows that health on a bar, and reports a kill
 * to other scripts once health drops below zero. OnCollisionEnter identifies the projectile by its
 * instance name, subtracts damage, spawns a hit effect and raises the static impacto flag. Update
 * rescales the bar each frame and clears impacto after half a second and golpeado after one
 * second. On a kill it adds one to SimpleFastControlsDemo_Character.machine, writes to
 * moveenemy3's static flags and game.cadena, and resets health to 1, while golpeado blocks further
 * damage for about a second.
 */
using UnityEngine;
using UnityEngine.UI;

public class colisionenemy3 : MonoBehaviour
{

    /// <summary>
    /// Seconds since golpeado was set; Update clears both once this passes 1.
    /// </summary>
    private float tiempogolpeado;
    private float tiempogolpeado2;
    private bool golpeado2;
    /// <summary>
    /// True only after a kill, and every damage branch checks it first, so the enemy ignores all
    /// hits for about one second after dying.
    /// </summary>
    private bool golpeado;
    /// <summary>
    /// Health bar object whose local X scale is set to life every frame, so a full bar is scale 1
    /// and an empty one is 0.
    /// </summary>
    public GameObject LifeG;
    /// <summary>
    /// Seconds since impacto was last raised; Update resets it once this passes 0.5.
    /// </summary>
    private float tiempoimpacto;
    private int pos1;
    private bool posicion1;
    /// <summary>
    /// Static, so one flag is shared by every instance of this component and readable from other
    /// scripts. Any instance's hit raises it, and whichever instance's Update first passes half a
    /// second lowers it for all.
    /// </summary>
    public static bool impacto=false;
    /// <summary>
    /// Effect prefab spawned one unit above the enemy on each accepted hit, and a second time on a
    /// kill.
    /// </summary>
    public GameObject explosion;
    private GameObject pexplosion;
    /// <summary>
    /// Health from 1 down. A kill needs life strictly below zero, so health of exactly 0 still
    /// counts as alive.
    /// </summary>
    private float life=1;
    /// <summary>
    /// Legacy Animation component that plays the hit clip and the "deat" clip.
    /// </summary>
    public Animation animac;
    /// <summary>
    /// Toggles between 0 and 1 on each kill, so kills alternate between setting moveenemy3.golpeado
    /// and moveenemy3.golpeado2.
    /// </summary>
    private int posi;

    // Start is called before the first frame update
    void Start()
    {
        posicion1 = false;
        tiempogolpeado = 0;
        golpeado = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, so the bar follows life with no separate update call; after a kill it
        // jumps back to full because life is reset to 1.
        LifeG.gameObject.transform.localScale = new Vector3( life, 1, 1);


        if (impacto == true)
        {
            // Time.deltaTime accumulates real seconds, so the flag lasts about 0.5 s whatever the
            // frame rate.
            tiempoimpacto += 1 * Time.deltaTime;

            if (tiempoimpacto > 0.5f)
            {
                tiempoimpacto = 0;
                impacto = false;
            }
        }

        // Ends the post-kill grace period: about one second after a kill, hits count again.
        if (golpeado == true)
        {
            tiempogolpeado += 1 * Time.deltaTime;

            if (tiempogolpeado > 1)
            {
                tiempogolpeado = 0;
                golpeado = false;
            }
        }

     

    }

    /// <summary>
    /// Each branch compares the name of the colliding object. Instantiate appends "(Clone)" to a
    /// copy's name, so only spawned copies of those prefabs match, and renaming a prefab stops it
    /// from doing damage. A collision has one name, so at most one branch runs.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        // This projectile removes a whole point of health and plays no hit animation. From full
        // health the first hit leaves life at 0, which is not below zero, so a second hit is
        // needed for the kill (1 → 0 → -1).
        if (collision.gameObject.name == "EX_Fire(Clone)")
        {
            if (golpeado == false)
            {
                // The effect is spawned at the enemy's position raised by 1 on Y, using the
                // prefab's own rotation; pexplosion keeps only the latest reference.
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
                life = life - 1;
                impacto = true;
                // Kill path: it runs only inside the golpeado == false check, so it cannot fire
                // again during the grace period.
                if (life < 0)
                {
                    // Adds this kill to the static counter on the player script.
                    SimpleFastControlsDemo_Character.machine = SimpleFastControlsDemo_Character.machine + 1;
                    moveenemy3.vida = 0;
                    // Plays the death clip at triple speed before cross-fading to it.
                    animac["deat"].speed = 3;
                    animac.CrossFade("deat");
                    game.cadena = " CFB killer -> DYZ";
                    // Exactly one of these two ifs runs per kill: the first sets golpeado to true,
                    // so the second sees golpeado already true and is skipped. With posi 0,
                    // moveenemy3.golpeado is set and posi becomes 1, and the next kill takes the
                    // golpeado2 branch.
                    if (posi == 0 && golpeado == false)
                    {
                        moveenemy3.golpeado = true; posi = 1; golpeado = true;
                    }
                    if (posi == 1 && golpeado == false)
                    {
                        moveenemy3.golpeado2 = true; posi = 0; golpeado = true;
                    }
                    pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
                    moveenemy3.cae = true;
                    // Health refills right away, so the same object can be killed again once the
                    // one-second grace period ends.
                    life = 1;

                }


            }
        }

        // Removes 0.2 per hit and plays the hit animation. Stepping from 1 in 0.2 steps leaves
        // life at about zero after five hits, so usually a sixth hit takes it below zero; float
        // rounding can shift that count by one.
        if (collision.gameObject.name == "ElectricBeam(Clone)")
        {
            if (golpeado == false)
            {
                animac.CrossFade("infantry_take_damage");
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
                life = life - 0.2f;
                impacto = true;
                if (life < 0)
                {
                    SimpleFastControlsDemo_Character.machine = SimpleFastControlsDemo_Character.machine + 1;
                    moveenemy3.vida = 0;
                    animac["deat"].speed = 3;
                    animac.CrossFade("deat");
                    // The kill message differs only by which projectile landed the kill.
                    game.cadena = " CFB killer -> DYZ";
                    if (posi == 0 && golpeado == false)
                    {
                        moveenemy3.golpeado = true; posi = 1; golpeado = true;
                    }
                    if (posi == 1 && golpeado == false)
                    {
                        moveenemy3.golpeado2 = true; posi = 0; golpeado = true;
                    }
                    pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
                    moveenemy3.cae = true;
                    life = 1;

                }

            }
            
        }




        // Same damage and kill handling as the branch above; only the kill message differs.
        if (collision.gameObject.name == "WhirlingShot(Clone)")
        {
            if (golpeado == false)
            {
                animac.CrossFade("infantry_take_damage");
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
                life = life - 0.2f;
                impacto = true;
                if (life < 0)
                {
                    SimpleFastControlsDemo_Character.machine = SimpleFastControlsDemo_Character.machine + 1;
                    moveenemy3.vida = 0;
                    animac["deat"].speed = 3;
                    animac.CrossFade("deat");
                    game.cadena = " Jungle killer -> DYZ";
                    if (posi == 0 && golpeado == false)
                    {
                        moveenemy3.golpeado = true; posi = 1; golpeado = true;
                    }
                    if (posi == 1 && golpeado == false)
                    {
                        moveenemy3.golpeado2 = true; posi = 0; golpeado = true;
                    }
                    pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
                    moveenemy3.cae = true;
                    life = 1;

                }

            }
            
        }

        // Projectiles with a leading P also raise SimpleFastControlsDemo_Character.activaimpacto
        // on every accepted hit, not only on a kill.
        if (collision.gameObject.name == "PFireBeamMobile(Clone)")
        {
            if (golpeado == false)
            {
                SimpleFastControlsDemo_Character.activaimpacto = true;

                animac.CrossFade("infantry_take_damage");
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
                life = life - 0.2f;
                impacto = true;
                if (life < 0)
                {
                    // This sets the flag again on a kill, though the hit above has already set it
                    // in the same call.
                    SimpleFastControlsDemo_Character.activaimpacto = true;
                    SimpleFastControlsDemo_Character.machine = SimpleFastControlsDemo_Character.machine + 1;
                    moveenemy3.vida = 0;
                    animac["deat"].speed = 3;
                    animac.CrossFade("deat");
                    game.cadena = " player killer -> DYZ";
                    if (posi == 0 && golpeado == false)
                    {
                        moveenemy3.golpeado = true; posi = 1; golpeado = true;
                    }
                    if (posi == 1 && golpeado == false)
                    {
                        moveenemy3.golpeado2 = true; posi = 0; golpeado = true;
                    }
                    pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
                    moveenemy3.cae = true;
                    life = 1;

                }

            }

            
        }


        // Same handling as the PFireBeamMobile branch, including the activaimpacto signal to the
        // player script.
        if (collision.gameObject.name == "PElectricBeam(Clone)")
        {
            if (golpeado == false)
            {
                SimpleFastControlsDemo_Character.activaimpacto = true;

                animac.CrossFade("infantry_take_damage");
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
                life = life - 0.2f;
                impacto = true;
                if (life < 0)
                {
                    SimpleFastControlsDemo_Character.activaimpacto = true;
                    SimpleFastControlsDemo_Character.machine = SimpleFastControlsDemo_Character.machine + 1;
                    moveenemy3.vida = 0;
                    animac["deat"].speed = 3;
                    animac.CrossFade("deat");
                    game.cadena = " player killer -> DYZ";
                    if (posi == 0 && golpeado == false)
                    {
                        moveenemy3.golpeado = true; posi = 1; golpeado = true;
                    }
                    if (posi == 1 && golpeado == false)
                    {
                        moveenemy3.golpeado2 = true; posi = 0; golpeado = true;
                    }
                    pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
                    moveenemy3.cae = true;
                    life = 1;

                }

            }


        }

        //PPhotonShotMobile
        if (collision.gameObject.name == "PPhotonShotMobile(Clone)")
        {
            if (golpeado == false)
            {
                SimpleFastControlsDemo_Character.activaimpacto = true;

                animac.CrossFade("infantry_take_damage");
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
                life = life - 0.2f;
                impacto = true;
                if (life < 0)
                {

                    SimpleFastControlsDemo_Character.activaimpacto = true;
                    SimpleFastControlsDemo_Character.machine = SimpleFastControlsDemo_Character.machine + 1;
                    moveenemy3.vida = 0;
                    animac["deat"].speed = 3;
                    animac.CrossFade("deat");
                    game.cadena = " player killer ->DYZ";
                    if (posi == 0 && golpeado == false)
                    {
                        moveenemy3.golpeado = true; posi = 1; golpeado = true;
                    }
                    if (posi == 1 && golpeado == false)
                    {
                        moveenemy3.golpeado2 = true; posi = 0; golpeado = true;
                    }
                    pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
                    moveenemy3.cae = true;
                    life = 1;

                }
            }
            
        }

         // PWhirlingShot
        if (collision.gameObject.name == "PWhirlingShot(Clone)")
        {
            if (golpeado == false)
            {
                SimpleFastControlsDemo_Character.activaimpacto = true;

                animac.CrossFade("infantry_take_damage");
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
                life = life - 0.2f;
                impacto = true;
                if (life < 0)
                {
                    SimpleFastControlsDemo_Character.activaimpacto = true;
                    SimpleFastControlsDemo_Character.machine = SimpleFastControlsDemo_Character.machine + 1;
                    moveenemy3.vida = 0;
                    animac["deat"].speed = 3;
                    animac.CrossFade("deat");
                    game.cadena = " player killer -> DYZ";
                    if (posi == 0 && golpeado == false)
                    {
                        moveenemy3.golpeado = true; posi = 1; golpeado = true;
                    }
                    if (posi == 1 && golpeado == false)
                    {
                        moveenemy3.golpeado2 = true; posi = 0; golpeado = true;
                    }
                    pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
                    moveenemy3.cae = true;
                    life = 1;

                }
            }

            
        }
        //PGreenTrail
        if (collision.gameObject.name == "PGreenTrail(Clone)")
        {
            if (golpeado == false)
            {
                SimpleFastControlsDemo_Character.activaimpacto = true;

                animac.CrossFade("infantry_take_damage");
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
                life = life - 0.2f;
                impacto = true;
                if (life < 0)
                {
                    SimpleFastControlsDemo_Character.activaimpacto = true;
                    SimpleFastControlsDemo_Character.machine = SimpleFastControlsDemo_Character.machine + 1;
                    moveenemy3.vida = 0;
                    animac["deat"].speed = 3;
                    animac.CrossFade("deat");
                    game.cadena = " player killer -> DYZ";
                    if (posi == 0 && golpeado == false)
                    {
                        moveenemy3.golpeado = true; posi = 1; golpeado = true;
                    }
                    if (posi == 1 && golpeado == false)
                    {
                        moveenemy3.golpeado2 = true; posi = 0; golpeado = true;
                    }
                    pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
                    moveenemy3.cae = true;
                    life = 1;

                }
            }

           
        }

     

        

        // The name without the leading P: 0.2 damage, no activaimpacto signal, and its own kill
        // message.
        if (collision.gameObject.name == "FireBeamMobile(Clone)")
        {
            if (golpeado == false)
            {
                animac.CrossFade("infantry_take_damage");
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
                life = life - 0.2f;
                impacto = true;
                if (life < 0)
                {
                    SimpleFastControlsDemo_Character.machine = SimpleFastControlsDemo_Character.machine + 1;
                    moveenemy3.vida = 0;
                    animac["deat"].speed = 3;
                    animac.CrossFade("deat");
                    game.cadena = " CLOWN killer -> DYZ";
                    if (posi == 0 && golpeado == false)
                    {
                        moveenemy3.golpeado = true; posi = 1; golpeado = true;
                    }
                    if (posi == 1 && golpeado == false)
                    {
                        moveenemy3.golpeado2 = true; posi = 0; golpeado = true;
                    }
                    pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
                    moveenemy3.cae = true;
                    life = 1;

                }
            }
            
        }

        // Has no leading P, yet this branch raises activaimpacto and writes the player kill
        // message, like the projectiles with a leading P.
        if (collision.gameObject.name == "LightningBall(Clone)")
        {
            if (golpeado == false)
            {
                SimpleFastControlsDemo_Character.activaimpacto = true;

                animac.CrossFade("infantry_take_damage");
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
                life = life - 0.2f;
                impacto = true;
                if (life < 0)
                {
                    SimpleFastControlsDemo_Character.activaimpacto = true;
                    SimpleFastControlsDemo_Character.machine = SimpleFastControlsDemo_Character.machine + 1;
                    moveenemy3.vida = 0;
                    animac["deat"].speed = 3;
                    animac.CrossFade("deat");
                    game.cadena = " player killer -> DYZ";
                    if (posi == 0 && golpeado == false)
                    {
                        moveenemy3.golpeado = true; posi = 1; golpeado = true;
                    }
                    if (posi == 1 && golpeado == false)
                    {
                        moveenemy3.golpeado2 = true; posi = 0; golpeado = true;
                    }
                    pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
                    moveenemy3.cae = true;
                    life = 1;

                }
            }
            
        }

        // Last branch: 0.2 damage with no activaimpacto signal; a projectile whose name matches
        // none of these branches does nothing.
        if (collision.gameObject.name == "GreenTrail(Clone)")
        {
            if (golpeado == false)
            {
                animac.CrossFade("infantry_take_damage");
                pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
                life = life - 0.2f;
                impacto = true;
                if (life < 0)
                {
                    SimpleFastControlsDemo_Character.machine = SimpleFastControlsDemo_Character.machine + 1;
                    moveenemy3.vida = 0;
                    animac["deat"].speed = 3;
                    animac.CrossFade("deat");
                    game.cadena = " Desert killer -> DYZ";
                    if (posi == 0 && golpeado == false)
                    {
                        moveenemy3.golpeado = true; posi = 1; golpeado = true;
                    }
                    if (posi == 1 && golpeado == false)
                    {
                        moveenemy3.golpeado2 = true; posi = 0; golpeado = true;
                    }
                    pexplosion = Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), explosion.transform.rotation);
                    moveenemy3.cae = true;
                    // As in every branch, health is restored after the second explosion spawns,
                    // leaving the enemy at full health under the one-second grace period.
                    life = 1;
                }

            }

        }


    }



}
