using UnityEngine;

public class movekamera : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Keeps the camera 4 units right of enemy on x; y and z stay fixed.
        this.transform.position = new Vector3(enemy.x+4f ,this.transform.position.y, this.transform.position.z);
	}
}
