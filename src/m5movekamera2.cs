using UnityEngine;

public class m5movekamera2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Keeps the camera 4 units left of controlador5 on x; y and z stay where they are.
        this.transform.position = new Vector3(controlador5.x - 4f, this.transform.position.y, this.transform.position.z);
	}
}
