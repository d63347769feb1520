using UnityEngine;

public class movebarrera : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Keeps the barrier 8 units behind the camera's x on the x axis only.
		transform.position = new Vector3(movecamera.x -8.0f, transform.position.y, transform.position.z);
	}
}
