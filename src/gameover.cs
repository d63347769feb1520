using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Game-over menu: resets stage 1 round state and weapon, shows a banner and offers replay or quit.
/// </summary>
public class gameover : MonoBehaviour
{
    banner banner1;
    // Use this for initialization
    void Start()
    {
        // banner1 is released in OnDestroy, so the banner lives only while this scene does.
        banner1 = new banner();
        banner1.crear();
        SimpleFastControlsDemo_Character.Arma = 0;
        game.round = 1;
        game.cadena = string.Empty;
        game.palomitaenemy = 0;
        game.palomitawarrio = 0;
    }//fin del star

    void OnDestroy()
    {
        banner1.Destruir();
    }
    void Update()
    {

    }//fin de update
    void OnGUI()
    {
        GUI.contentColor = Color.yellow;//Color del text





        GUI.contentColor = Color.cyan;//Color del text


        // Buttons are redrawn and checked every OnGUI call; Jugar loads scene 5.
        if (GUI.Button(new Rect(Screen.width / 10, Screen.height / 5, 200, 100), "Jugar"))
        {

            SceneManager.LoadScene(5);

        }//fin del button


        if (GUI.Button(new Rect(Screen.width / 10, Screen.height / 10 + 400, 200, 100), "Salir"))
        {

            Application.Quit();

        }//fin del button

    }//fin del onGUI


}
