using UnityEngine;

public class movebarrerafrente : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Moves the barrier to x = 90 once three aliens are dead and to x = 100 once four are; the
		// later test wins when both hold.
		if (SimpleFastControlsDemo_Character.aliens > 2) {
			transform.position = new Vector3 (90, transform.position.y, transform.position.z);
		}
		if (SimpleFastControlsDemo_Character.aliens > 3) {
			transform.position = new Vector3 (100, transform.position.y, transform.position.z);
		}
	}
}
