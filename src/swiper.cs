using UnityEngine;

public class swiper : MonoBehaviour {
	public float speed = 0.5f;
	public float dir = -1;
	private float rotX;
	private Vector3 origRot;
	private Touch initTouch = new Touch();
	void Start(){
		origRot = transform.eulerAngles;
		rotX = origRot.x;
	}
	
	void Update () {
		
		foreach(Touch touch in Input.touches){
			if(touch.phase == TouchPhase.Began){
				initTouch = touch;
			}else if(touch.phase == TouchPhase.Moved){
				// Measured from where the touch began, so rotation keeps growing while the finger
				// is held away from that point.
				float deltaX = initTouch.position.y - touch.position.y;
				// Touches change each frame, so they are read in Update. For example, at 60 fps,
				// 100 px × 1/60 s × 0.5 × -1 adds 0.83 degrees in that frame.
				rotX -= deltaX * Time.deltaTime * speed * dir;
				transform.eulerAngles = new Vector3(rotX, origRot.y, origRot.z);
			}else if(touch.phase == TouchPhase.Ended){
				initTouch = new Touch();
			}
		}
		
	}
}
