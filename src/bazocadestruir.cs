using UnityEngine;

public class bazocadestruir : MonoBehaviour
{
    /// <summary>
    /// Static, so one true value removes every launcher; nothing here resets it.
    /// </summary>
    public static bool destruir = false; 
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (destruir == true)
        {
            Destroy(gameObject);
        }

    }
}
