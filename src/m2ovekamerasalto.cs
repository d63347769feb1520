using UnityEngine;

public class m2ovekamerasalto : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Snaps x to 4 units left of controlador2 every frame; y and z are left unchanged.
        this.transform.position = new Vector3(controlador2.x-4f ,this.transform.position.y, this.transform.position.z);
	}
}
