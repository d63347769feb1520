using UnityEngine;

using UnityEngine.UI;



	/// <summary>
	/// Writes the CANDY score into this object's Text every frame.
	/// </summary>
	public class enemysc : MonoBehaviour {
		private Text txt;
		// Use this for initialization
		void Start () {
			txt = gameObject.GetComponent<Text> ();
		}
		
		// Update is called once per frame
		void Update () {
			txt.text ="CANDY: "+game.enemysc;
		}
	}
