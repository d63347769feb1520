/*
 * Destroys its own game object as soon as it collides with any of four projectile clones, matched
 * by exact object name, after adding one to the static SimpleFastControlsDemo_Character.machine
 * field.
 */
using UnityEngine;
using UnityEngine.UI;

public class colisionenemy1 : MonoBehaviour
{
    
    float tiempogolpeado;

    bool golpeado;

    // Use this for initialization
    void Start()
    {
        tiempogolpeado = 0.0f;
        golpeado = false;
    }

    // Update is called once per frame
    void Update()
    {
       
    }
    void OnCollisionEnter(Collision collision)
    {
        // Names are compared exactly, including the (Clone) suffix Unity appends to instantiated
        // objects, so a renamed prefab would no longer match.
        if (collision.gameObject.name == "Rocket1Mobile(Clone)")
        {
            SimpleFastControlsDemo_Character.machine += 1;
            Destroy(this.gameObject);
        }
        if (collision.gameObject.name == "FireBeamMobile(Clone)")
        {
            SimpleFastControlsDemo_Character.machine += 1;
            Destroy(this.gameObject);
        }
        if (collision.gameObject.name == "LightningBall(Clone)")
        {

            SimpleFastControlsDemo_Character.machine += 1;
            Destroy(this.gameObject);
        }
        if (collision.gameObject.name == "ElectricBeam(Clone)")
        {
            SimpleFastControlsDemo_Character.machine += 1;
            Destroy(this.gameObject);

        }


    }
}
