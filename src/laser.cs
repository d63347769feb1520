using UnityEngine;

public class laser : MonoBehaviour {
	public Transform jugador;
	LineRenderer ln_laser;
	public float distancia;
	// Use this for initialization
	void Start () {
		ln_laser = GetComponent<LineRenderer> ();
	}
	
	// Update is called once per frame
	void Update () {
		RaycastHit hit;
		// Only a hit within distancia changes the line. Otherwise the end point keeps its last
		// value.
		if (Physics.Raycast (jugador.position, jugador.forward, out hit, distancia)) {
			// Index 1 is the end point; its z becomes the hit distance.
			ln_laser.SetPosition (1, new Vector3 (0, 0, hit.distance));
		}
	
	}
}
