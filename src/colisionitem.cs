using UnityEngine;

/// <summary>
/// A pickup: touching the player spawns item and removes this object.
/// </summary>
public class colisionitem : MonoBehaviour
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


        // Matches the player only by the exact object name "player1".
        if (collision.gameObject.name == "player1")

        {
            // Spawn point is one unit along this object's forward direction from its position,
            // using the prefab's own rotation.
            pitem = Instantiate(item, transform.forward + new Vector3(transform.position.x,  transform.position.y, transform.position.z), item.transform.rotation);
            Destroy(gameObject);
        }
    }
    


}
