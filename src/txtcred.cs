using UnityEngine;
using UnityEngine.UI;

public class txtcred : MonoBehaviour {
	private Text txt;
	// Use this for initialization
	void Start () {
		txt = gameObject.GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () {
		
		// Refreshed every frame so any change to creditos shows at once.
		txt.text = "Creditos: " + SimpleFastControlsDemo_Character.creditos;
	}
}
