using UnityEngine;

public class caidapiso6 : MonoBehaviour {

	public bool pisocaer=false;
	Rigidbody piso;
	float tiempopiso;
	// Use this for initialization
	void Start () {
		tiempopiso = 0;
		pisocaer = false;
		piso = GetComponent<Rigidbody> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (pisocaer) {
			// Counts seconds since the player touched this tile.
			tiempopiso += 1 * Time.deltaTime;
			if(tiempopiso>1.5f) {
				tiempopiso = 0;
				// Turning kinematic off hands the tile to physics so it falls, 1.5 seconds after
				// contact; clearing the flag stops further countdowns.
				piso.isKinematic=false;
				pisocaer=false;
			}
		}
	}


	void OnCollisionEnter(Collision collision) {
		if (collision.gameObject.name == ("player1")) {
				pisocaer = true;
			Debug.Log ("colisionapiso");
		}
	}

}
