using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



	/// <summary>
	/// Has no behaviour of its own; only its presence on an object matters.
	/// </summary>
	public class itemvida : MonoBehaviour {
		// Use this for initialization
		void Start () {

		}

		// Update is called once per frame
		void Update () {
	
		}
	}
