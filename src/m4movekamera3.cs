using UnityEngine;

public class m4movekamera3 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Tracks enemy4 at a fixed 4-unit offset to the right, x only.
        this.transform.position = new Vector3(enemy4.x + 4f, this.transform.position.y, this.transform.position.z);
	}
}
