using UnityEngine;

/// <summary>
/// Spawns the key item when the static llave flag is raised elsewhere. Collisions do nothing here.
/// </summary>
public class colisionllave : MonoBehaviour
{
    public GameObject item;
    private GameObject pitem;


    /// <summary>
    /// Static and shared. The first instance whose Update sees it true clears it, so only that one
    /// instance spawns and counts a key.
    /// </summary>
    public static bool llave = false;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (llave)
        {
            pitem = Instantiate(item, transform.forward + new Vector3(transform.position.x, transform.position.y, transform.position.z), item.transform.rotation);
            // Cleared in the same frame so the key is spawned and counted only once.
            llave = false;
            SimpleFastControlsDemo_Character.llaves++;
            Destroy(gameObject);
        }
    }
    void OnCollisionEnter(Collision collision)
    {


       
    }



}
