using UnityEngine;

public class m5movekamera3 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Tracks enemy5 at a fixed 4-unit offset to the right, x only.
        this.transform.position = new Vector3(enemy5.x + 4f, this.transform.position.y, this.transform.position.z);
	}
}
