using UnityEngine;
using UnityEngine.UI;

public class textround : MonoBehaviour {
    Text txt;
	// Use this for initialization
	void Start () {
        txt = this.gameObject.GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
        // Rebuilt every frame, e.g. round 3 shows "Round : 3".
        txt.text = "Round : " + game.round;
	}
}
