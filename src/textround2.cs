using UnityEngine;
using UnityEngine.UI;

public class textround2 : MonoBehaviour {
    Text txt;
	// Use this for initialization
	void Start () {
        txt = this.gameObject.GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
        // Rebuilt every frame from game2.round, e.g. round 2 shows "Round : 2".
        txt.text = "Round : " + game2.round;
	}
}
