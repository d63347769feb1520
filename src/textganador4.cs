using UnityEngine;
using UnityEngine.UI;

public class textganador4 : MonoBehaviour {
    Text txt;
	// Use this for initialization
	void Start () {
        // Start caches the Text on this same object; Update depends on it.
        txt = this.gameObject.GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
        // Shows game4.cadena every frame, so the label updates as soon as it changes.
        txt.text = game4.cadena;
	}
}
