using UnityEngine;

public class m2ovekamera4 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Tracks enemy2 at a fixed 4-unit offset to the right, x only.
        this.transform.position = new Vector3(enemy2.x + 4f, this.transform.position.y, this.transform.position.z);
	}
}
