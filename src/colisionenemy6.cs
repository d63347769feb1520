using UnityEngine;

/// <summary>
/// Any FireBeamMobile clone touching this object sets moveenemy7.perdio. No health or cooldown is
/// involved.
/// </summary>
public class colisionenemy6 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnCollisionEnter(Collision collision)
    {


        if (collision.gameObject.name == "FireBeamMobile(Clone)")

        {

          
            moveenemy7.perdio = true; 
        }
    }
}
