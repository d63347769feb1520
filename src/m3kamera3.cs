using UnityEngine;

public class m3kamera3 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Tracks enemy3 at a fixed 4-unit offset to the right, x only.
        this.transform.position = new Vector3(enemy3.x + 4f, this.transform.position.y, this.transform.position.z);
	}
}
