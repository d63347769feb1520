/*
 * Keeps the camera a scroll-adjustable distance behind the LookAt target, along the target's
 * facing, and turns it toward the target every frame.
 */
using UnityEngine;

public class camarita : MonoBehaviour
{
    public Transform LookAt;
    private Vector3 dir;
    public float distance;
    void Start () {
        dir = new Vector3 (0f, 0f, distance);
        transform.position = LookAt.position - LookAt.rotation * dir;
        transform.LookAt (LookAt);
    }

    void Update () {
        distance += Input.GetAxis ("Mouse ScrollWheel");
        // Limited to 0–6; at 0 the camera sits on the target itself.
        distance = Mathf.Clamp (distance, 0f, 6f);
    }

    void LateUpdate () {
        dir.Set(0f, 0f, distance);
        transform.position = LookAt.position - LookAt.rotation * dir;
        transform.LookAt (LookAt);
    }
}
