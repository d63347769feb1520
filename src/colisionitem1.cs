using UnityEngine;

/// <summary>
/// A pickup: touching the player spawns item and removes this object.
/// </summary>
public class colisionitem1 : MonoBehaviour
{
    public GameObject item;
    private GameObject pitem;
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


        if (collision.gameObject.name == "player1")

        {
            // Spawn point is one unit along this object's forward direction, with the prefab's
            // rotation. Destroy takes effect at the end of the frame.
            pitem = Instantiate(item, transform.forward + new Vector3(transform.position.x,  transform.position.y, transform.position.z), item.transform.rotation);
            Destroy(gameObject);
        }
    }
    


}
