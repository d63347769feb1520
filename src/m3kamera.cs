using UnityEngine;

public class m3kamera : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Keeps the camera 4 units right of enemy3 on x; y and z stay fixed.
        this.transform.position = new Vector3(enemy3.x + 4f, this.transform.position.y, this.transform.position.z);
	}
}
