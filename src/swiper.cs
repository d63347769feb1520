using UnityEngine;

public class swiper : MonoBehaviour {
	public float speed = 0.5f;
	public float dir = -1;
	private float rotX;
	private Vector3 origRot;
	private Touch initTouch = new Touch();
	void Start(){
		origRot = transform.eulerAngles;
		rotX = origRot.y;
	}
	
	void FixedUpdate () {
		
		foreach(Touch touch in Input.touches){
			if(touch.phase == TouchPhase.Began){
				initTouch = touch;
			}else if(touch.phase == TouchPhase.Moved){
				// Measured from where the touch began, so rotation keeps growing while the finger
				// is held away from that point.
				float deltaX = initTouch.position.y - touch.position.y;
				// Inside FixedUpdate, deltaTime is the fixed step. For example, 100 px × 0.02 ×
				// 0.5 × -1 adds 1 degree per step.
				rotX -= deltaX * Time.deltaTime * speed * dir;
				transform.eulerAngles = new Vector3(rotX, 0, 0);
			}else if(touch.phase == TouchPhase.Ended){
				initTouch = new Touch();
			}
		}
		
	}
}
