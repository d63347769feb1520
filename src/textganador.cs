using UnityEngine;
using UnityEngine.UI;

public class textganador : MonoBehaviour {
	private Text txt;
	// Use this for initialization
	void Start () {
		txt = gameObject.GetComponent<Text> ();
	}
	// Update is called once per frame
	void Update () {
		// Refreshed every frame from game.cadena, which the menus clear.
		txt.text = ">>" + game.cadena;
	}
}
