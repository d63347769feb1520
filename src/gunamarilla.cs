using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Removes this weapon on any frame once destruir is set; the flag is static and is not cleared
/// here.
/// </summary>
public class gunamarilla : MonoBehaviour
{
    public static bool destruir = false;
    // Use this for initialization
    void Start()
    {



    }//fin del star

    void Update()
    {

        if (destruir)
        {
            Destroy(gameObject);
        }



    }
}
