/*
 * Runs a weapon shop driven by taps on five 2D colliders. Every frame, tocandopantalla checks for
 * an active touch or a fresh left-click, turns Input.mousePosition into a world point with the
 * main camera, and tests that point against each collider. A hit writes the weapon's description
 * into the static SimpleFastControlsDemo_Character.textarma. It then either buys the weapon by
 * setting Arma and deducting creditos, or writes a shortfall message into msgerror. The textarma
 * and textmsg5 scripts display these strings each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class jugador : MonoBehaviour {
	
	
	public GameObject jugador1;
	public GameObject jugador2;
	public GameObject jugador3;
	public GameObject jugador4;
	public GameObject jugador7;
	/// <summary>
	/// Cached in Start so the per-frame overlap tests do not call GetComponent. Each assigned
	/// GameObject needs a BoxCollider2D, or the tests throw.
	/// </summary>
	BoxCollider2D pjugador1;
	BoxCollider2D pjugador2;
	BoxCollider2D pjugador3;
	BoxCollider2D pjugador4;
	BoxCollider2D pjugador7;
	Animator animacion;
	// Use this for initialization
	void Start () {
	pjugador1=jugador1.GetComponent<BoxCollider2D> ();
	pjugador2=jugador2.GetComponent<BoxCollider2D>();
	pjugador3=jugador3.GetComponent<BoxCollider2D>();
	pjugador4=jugador4.GetComponent<BoxCollider2D>();
	pjugador7=jugador7.GetComponent<BoxCollider2D>();
	animacion = GetComponent<Animator> ();
	}
	// Update is called once per frame
	void Update () {
			tocandopantalla ();
	}
	public void tocandopantalla()
	{
		// Counts touches that have not ended or been cancelled. Any such touch makes the frame
		// count as a press, so a held finger repeats the purchase check every frame, while the
		// mouse path fires only on the frame the button goes down.
		int i = 0; 
		// Loop over touches 
		foreach (Touch touch in Input.touches) { 
			if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled) 
			i++; 
			} 
			if (i > 0 || (Input.GetMouseButtonDown (0))) { 
				// Touch and mouse input both read Input.mousePosition, and only x and y of the
				// world point are kept for the 2D overlap tests.
				Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition); 
			Vector2 pos = new Vector2 (point.x, point.y);
			bool portal1 = pjugador1.OverlapPoint (pos);
			bool portal2 = pjugador2.OverlapPoint (pos);
			bool portal3 = pjugador3.OverlapPoint (pos);
			bool portal4 = pjugador4.OverlapPoint (pos);
			bool portal7 = pjugador7.OverlapPoint (pos);
				
			// Each collider is tested independently, so a point inside overlapping colliders runs
			// more than one purchase in the same frame.
			if (portal1) {
				SimpleFastControlsDemo_Character.textarma="GreenTrail**alcance 100**precio 1 creditos**Municion:1 batalla";
				if(SimpleFastControlsDemo_Character.creditos>=1){
				SimpleFastControlsDemo_Character.Arma=1;
				SimpleFastControlsDemo_Character.creditos=SimpleFastControlsDemo_Character.creditos-1;
				SimpleFastControlsDemo_Character.msgerror="Arma Adquirida";
				}else{

					SimpleFastControlsDemo_Character.msgerror="Creditos Insuficientes para adquirir esta Arma";
				}

			}
				if (portal2) {
				SimpleFastControlsDemo_Character.textarma="ElectricBeam**alcance 500**precio 5 creditos**Municion:1 batalla";
				// The price matches the one in the description. For example, with creditos at 6,
				// this passes 6>=5, sets Arma to 5 and leaves creditos at 1; a repeat on the next
				// frame fails and sets the shortfall message.
				if(SimpleFastControlsDemo_Character.creditos>=5){
					SimpleFastControlsDemo_Character.Arma=5;
					SimpleFastControlsDemo_Character.creditos=SimpleFastControlsDemo_Character.creditos-5;
					SimpleFastControlsDemo_Character.msgerror="Arma Adquirida";
				}else{
					
					SimpleFastControlsDemo_Character.msgerror="Creditos Insuficientes para adquirir esta Arma";
				}

			}
			if (portal3) {
				SimpleFastControlsDemo_Character.textarma="PhotonShot**alcance 400**precio 4 creditos**Municion:1 batalla";
				if(SimpleFastControlsDemo_Character.creditos>=4){
					SimpleFastControlsDemo_Character.Arma=4;
					SimpleFastControlsDemo_Character.creditos=SimpleFastControlsDemo_Character.creditos-4;
					SimpleFastControlsDemo_Character.msgerror="Arma Adquirida";
				}else{
					
					SimpleFastControlsDemo_Character.msgerror="Creditos Insuficientes para adquirir esta Arma";
				}
				
			}
			if (portal4) {
				SimpleFastControlsDemo_Character.textarma="Whirlingshot**alcance 200**precio 2 creditos**Municion:1 batalla";
				if(SimpleFastControlsDemo_Character.creditos>=2){
					SimpleFastControlsDemo_Character.Arma=2;
					SimpleFastControlsDemo_Character.creditos=SimpleFastControlsDemo_Character.creditos-2;
					SimpleFastControlsDemo_Character.msgerror="Arma Adquirida";
				}else{
					
					SimpleFastControlsDemo_Character.msgerror="Creditos Insuficientes para adquirir esta Arma";
				}
				
			}
			if (portal7) {
				SimpleFastControlsDemo_Character.textarma="FireBeam**alcance 700**precio 7 creditos**Municion:1 batalla";
				// Here the Arma code is 3 while the price is 7; the other four entries use the
				// price as the code.
				if(SimpleFastControlsDemo_Character.creditos>=7){
					SimpleFastControlsDemo_Character.Arma=3;
					SimpleFastControlsDemo_Character.creditos=SimpleFastControlsDemo_Character.creditos-7;
					SimpleFastControlsDemo_Character.msgerror="Arma Adquirida";
				}else{
					
					SimpleFastControlsDemo_Character.msgerror="Creditos Insuficientes para adquirir esta Arma";
				}
				
			}


		     }
		
	}
}
