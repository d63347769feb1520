using UnityEngine;

public class movecamerasalto : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Snaps x to 4 units left of controlador every frame; y and z are left unchanged.
        this.transform.position = new Vector3(controlador.x-4f ,this.transform.position.y, this.transform.position.z);
	}
}
