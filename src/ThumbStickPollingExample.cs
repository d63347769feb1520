using UnityEngine;
using FastControls;

/// <summary>
/// The stick is looked up once in Start. Update then only checks for null and reads the stick's
/// state, without searching every frame.
/// </summary>
public class ThumbStickPollingExample : MonoBehaviour {
	//We're going to be getting a reference to the left thumb stick in this example.
	//This is because we're just going to be using one so there's no need for both.
	public FastControlsRenderer myFastControlsInstance;
	//A reference to the left thumb stick
	private ThumbStick leftThumbStick;

	// Use this for initialization
	void Start () {
		//Let's find the left thumb stick by its name
		leftThumbStick = myFastControlsInstance.GetThumbStickByName ("LeftThumbStick");
	}

	// Update is called once per frame
	void Update () {
		//Check if the left stick isn't null and that it's actually pressed down
		if (leftThumbStick != null && leftThumbStick.isDown) {
			//Print out data for it
			Debug.Log ("Thumb stick down, direction is " + leftThumbStick.direction + " and magnitude " + leftThumbStick.magnitude);
		}
	}
}
