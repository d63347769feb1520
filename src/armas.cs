/*
 * Main menu that creates a banner in Start and destroys it in OnDestroy, resets the shared game2
 * match state, and draws three buttons that each load a scene by build index.
 */
using UnityEngine ;
using UnityEngine.SceneManagement ;
using TMPro ;

public class armas : MonoBehaviour {
    private banner banner1 ;
    private bool cargada ;
    // Start is called before the first frame update
    void Start () {
        banner1 = new banner ();
        banner1.crear ();
        cargada = false;
        // The game2 values are static, so they are reset here so that each visit starts at round
        // 1.
        game2.round = 1;
        game2.cadena=string.Empty ;
        game2.palomitaenemy = 0;
        game2.palomitawarrio=0 ;
    }
    private void OnDestroy () {
        banner1.Destruir();
    }
    // Update is called once per frame
    void Update () {
    }
    void OnGUI () {
        GUI.contentColor = Color.yellow;

        GUI.contentColor = Color.cyan;

        // On a 1920x1080 screen this button sits at (192, 216), and its 200x100 size does not
        // scale.
        if (GUI.Button (new Rect (Screen.width / 10, Screen.height / 5, 200, 100), "jugar")) {
            SceneManager.LoadScene (1);
        }
        if (GUI.Button (new Rect (Screen.width/10,Screen.height/5+170,200,100),"1 Credito x AD")) {
            SceneManager.LoadScene (14);
        }

        if (GUI.Button (new Rect (Screen.width/10,Screen.height/10+400,200,100),"Salir")) {
            SceneManager.LoadScene (5);
        }
    }
}
