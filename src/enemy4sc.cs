using UnityEngine;

using UnityEngine.UI;



	/// <summary>
	/// Writes the COOK score into this object's Text every frame.
	/// </summary>
	public class enemy4sc : MonoBehaviour {
		private Text txt;
		// Use this for initialization
		void Start () {
			txt = gameObject.GetComponent<Text> ();
		}

		// Update is called once per frame
		void Update () {
			txt.text ="COOK: "+game.enemy4sc;
		}
	}
