using UnityEngine;

public class carcel : MonoBehaviour {

	public static bool activado=true;
	bool destruido;
	// Use this for initialization
	void Start () {
		// The flag is static, so a civilian freed in an earlier scene must not open this cage.
		activado = true;
	}
	
	// Update is called once per frame
	void Update () {
		// destruido stops Destroy being requested again on frames before the object is removed.
		if (activado == false && destruido==false) {
			Destroy (gameObject);
			destruido=true;
		}
	}
}
