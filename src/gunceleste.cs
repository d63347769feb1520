using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Removes this weapon once the static destruir flag is set; the flag stays set after.
/// </summary>
public class gunceleste : MonoBehaviour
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
