using UnityEngine;

public class m3kamera2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Keeps the camera 4 units left of controlador3 on x; y and z stay where they are.
        this.transform.position = new Vector3(controlador3.x - 4f, this.transform.position.y, this.transform.position.z);
	}
}
