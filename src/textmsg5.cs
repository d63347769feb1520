using UnityEngine;
using UnityEngine.UI;

public class textmsg5 : MonoBehaviour {
	private Text txt;
	// Use this for initialization
	void Start () {
		txt = gameObject.GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Refreshed every frame, so each purchase result shows at once.
		txt.text = " :" + SimpleFastControlsDemo_Character.msgerror;
	
	}
}
