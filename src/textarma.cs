using UnityEngine;
using UnityEngine.UI;

public class textarma : MonoBehaviour {
	private Text txt;
		// Use this for initialization
	void Start () {
		txt = gameObject.GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {

		// Refreshed every frame, so shop changes appear at once.
		txt.text = "Arma : " + SimpleFastControlsDemo_Character.textarma;
	}
}
