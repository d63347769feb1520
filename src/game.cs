/*
 * Holds match-wide statics: round, messages, win counts, health and power values, and fighter
 * positions. Each frame, Update copies controlador.x and enemy.x into xw and xe so other scripts
 * read both positions from one place.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class game : MonoBehaviour
{
    public static bool anuncio;
    /// <summary>
    /// Starts at 1; gameover resets it along with cadena and both win counts.
    /// </summary>
    static public int round=1;
    public static string cadena = string.Empty;
    public static string mensaje = string.Empty;
    Text txt;

    public static bool activado;

    public static float xw, xe;
    public static  float vidaw1, vidaw2, vidaw3;
    public static float vidae1, vidae2, vidae3;
    public static float poder;
    public static int nivel;

    public static int palomitawarrio, palomitaenemy;
    public static int playersc, enemysc, enemy2sc, enemy3sc, enemy4sc, enemy5sc, enemy6sc;
    // Use this for initialization
    void Start()
    {
        txt = gameObject.GetComponent<Text>();



    }//fin del star

    void Update()
    {
        xw = controlador.x;
      xe = enemy.x;
    }
  
}
