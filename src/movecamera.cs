using UnityEngine;

public class movecamera : MonoBehaviour {
	public Transform player;
	public static float x;
	// Use this for initialization
	void Start () {
		transform.position = new Vector3(transform.position.x, transform.position.y, player.transform.position.z - 13.0f); 
		
	}
	
	// Update is called once per frame
	void Update () {
		// Read before moving, so x holds the camera's x from the previous frame.
		x = transform.position.x;
		// Follows the player's x, stays 13 units behind on z and keeps y fixed.
		transform.position = new Vector3(player.transform.position.x, transform.position.y, player.transform.position.z - 13.0f);
	}
}
