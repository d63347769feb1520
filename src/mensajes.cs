using UnityEngine;
using UnityEngine.UI;

public class mensajes : MonoBehaviour {
    Text txt;
	// Use this for initialization
	void Start () {
        // Start caches the Text on this object so Update does not look it up each frame.
        txt = this.gameObject.GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
        // Copies game.mensaje into the label every frame, so it shows changes at once.
        txt.text = game.mensaje;
	}
}
