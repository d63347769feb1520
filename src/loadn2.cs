/*
 * Start resets round state on game2, while the Jugar button clears game.anuncio, resets the score
 * fields on game and loads scene 0. Salir quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class loadn2 : MonoBehaviour {
	private bool cargada;
	// Use this for initialization
	void Start () {
		cargada=false;		
		game2.round=1;
		game2.cadena = string.Empty;
		game2.palomitaenemy=0;
		game2.palomitawarrio=0;
		
	}
	// Update is called once per frame
	void Update () {
		
		
	}
	void OnGUI(){
		GUI.contentColor = Color.yellow;
		GUI.contentColor = Color.cyan;
		if (GUI.Button(new Rect(Screen.width/10, Screen.height/5, 200, 100), "Jugar")) {
			game.anuncio=false;
			// The scene switch completes on the next frame, so the resets that follow still apply
			// first.
			SceneManager.LoadScene(0);
			game.enemy2sc=0;
			game.playersc=0;
			game.enemysc=0;
			game.enemy3sc=0;
			game.enemy4sc=0;
			game.enemy5sc=0;
		}	

		
		if (GUI.Button(new Rect(Screen.width/10, Screen.height/10+400, 200, 100), "Salir")) {
			Application.Quit ();
		}
		
	}
}
