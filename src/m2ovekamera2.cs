using UnityEngine;

public class m2ovekamera2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Keeps the camera 4 units left of controlador2 on x; y and z stay where they are.
        this.transform.position = new Vector3(controlador2.x-4f ,this.transform.position.y, this.transform.position.z);
	}
}
