/*
 * Holds the statics enemy5 works against. Each frame, Update copies controlador5.x and enemy5.x
 * into xw and xe. enemy5 also writes xe itself, walks toward xw, counts palomitaenemy, raises
 * round and sets cadena.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class game5 : MonoBehaviour
{ static public int round = 1;
    public static string cadena = string.Empty;
    public static string mensaje = string.Empty;
    Text txt;
    public static float xw, xe;
    public static float vidaw1, vidaw2, vidaw3;
    public static float vidae1, vidae2, vidae3;
    public static float poder;
    public static int nivel;

    public static int palomitawarrio, palomitaenemy;

    // Use this for initialization
    void Start()
    {
        txt = gameObject.GetComponent<Text>();



    }//fin del star

    void Update()
    {
        xw = controlador5.x;
        xe = enemy5.x;
    }
}
