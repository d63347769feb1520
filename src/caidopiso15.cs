using UnityEngine;

public class caidopiso15 : MonoBehaviour {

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
			tiempopiso += 1 * Time.deltaTime;
			// A touch starts this tile's own countdown, and it drops after 1.5 seconds.
			if(tiempopiso>1.5f) {
				tiempopiso = 0;
				// Turning kinematic off lets gravity take the tile; the flag is cleared so it
				// fires once per touch.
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
