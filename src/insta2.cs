/*
 * While SimpleFastControlsDemo_Character.aliens is below 3, moves itself to x = 100. Every five
 * seconds it spawns the municion prefab at posicion1, stopping after 30 spawns. Only posicion1 and
 * tm1 are read.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class insta2 : MonoBehaviour {
	public GameObject municion;
	private GameObject pmun;
	private float tm1;
	private float tm2;
	private float tm3;
	private float tm4;
	private float tm5;
	private float tm6;
	private float tm7;
	private float tm8;
	//Puntos
	public Transform posicion;
	public Transform posicion1;
	public Transform posicion2;
	public Transform posicion3;
	public Transform posicion5;
	public Transform posicion6;
	public Transform posicion7;
	public Transform posicion8;
	private int contador;
	private int machines;
	void Start () {
         machines=0;
	}
	
	// Update is called once per frame
	void Update () {
		// Once aliens reaches 3, the timer stops advancing and no more spawns happen.
		if (SimpleFastControlsDemo_Character.aliens < 3) {
			transform.position = new Vector3 (100, transform.position.y, transform.position.z);

			if (machines < 30) {
				tm1 = tm1 + 1 * Time.deltaTime;
				// Example: at 60 frames per second, tm1 passes 5 after about 301 frames. After 30
				// spawns the outer check stops the timer.
				if (tm1 > 5) {
					pmun = Instantiate (municion, new Vector3 (posicion1.position.x, posicion1.position.y, posicion1.position.z), municion.transform.rotation);
					machines = machines + 1;
					tm1 = 0;
				}
			}
		}
	}
}
