/*
 * Holds statics for round, messages, win counts and positions. Each frame, Update copies
 * controlador3.x and enemy3.x into xw and xe; enemyMob clears cadena in its Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class game3 : MonoBehaviour
{
    static public int round = 1;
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
        xw = controlador3.x;
        xe = enemy3.x;
    }
}
