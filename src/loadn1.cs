/*
 * Main menu. Start creates a banner and resets the shared game round state, OnGUI draws the Jugar,
 * Armas and Salir buttons, and OnDestroy calls banner1.Destruir to pair with the crear call in
 * Start.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;

public class loadn1 : MonoBehaviour {
 private bool cargada;
	private banner banner1;
 
	// Use this for initialization
	void Start () {
 banner1=new banner();
		banner1.crear();
		cargada=false;
		game.round=1;
		game.cadena = string.Empty;
		game.palomitaenemy=0;
		game.palomitawarrio=0;
	
	}
	void OnDestroy(){
	banner1.Destruir();
	}
	// Update is called once per frame
	void Update () {
	
		
	}
	void OnGUI(){
		GUI.contentColor = Color.yellow;

		GUI.contentColor = Color.cyan;
		// Buttons are a fixed 200 by 100 pixels placed by screen fraction; on a 1080-pixel-tall
		// screen, Jugar starts at y 216 and Salir at y 508.
		if (GUI.Button(new Rect(Screen.width/10, Screen.height/5, 200, 100), "Jugar")) {
			game.anuncio=false;
			// LoadScene completes on the next frame, so the score resets below still happen before
			// scene 1 starts.
			SceneManager.LoadScene(1);
			game.enemy2sc=0;
			game.playersc=0;
			game.enemysc=0;
			game.enemy3sc=0;
			game.enemy4sc=0;
			game.enemy5sc=0;
		}
		if (GUI.Button(new Rect(Screen.width/10, Screen.height/5+170, 200, 100), "Armas")) {
			SceneManager.LoadScene(13);
		}
		
		
		if (GUI.Button(new Rect(Screen.width/10, Screen.height/10+400, 200, 100), "Salir")) {
			Application.Quit ();
		}
		
	}

}
