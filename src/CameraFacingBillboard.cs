/*
 * Each frame turns this object to face the same way as the camera, and destroys it once
 * moveenemy.perdio is true.
 */
using UnityEngine;

public class CameraFacingBillboard : MonoBehaviour
{
    public GameObject m_Camera;

    void Update()
    {
        transform.LookAt(transform.position + m_Camera.transform.rotation * Vector3.forward,
            m_Camera.transform.rotation * Vector3.up);
		if (moveenemy.perdio)
		{
			Destroy(this.gameObject);
		}
    }
}
