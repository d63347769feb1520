/*
 * Eases this object's x toward controlador3.x by 0.1 each frame, with posicion as a one-shot
 * request to jump there instead.
 */
using UnityEngine;

public class movecamera3 : MonoBehaviour {
    public static bool posicion = false;
	// Use this for initialization
	void Start () {
        posicion = false;
	}
	
	// Update is called once per frame
	void Update () {
        if (posicion)
        {
            // The jump happens only when the target leads by over 2 units; posicion stays set
            // until then, and the stepping below still runs in the same frame.
            if (controlador3.x-2f > this.transform.position.x)
            {
                this.transform.position = new Vector3(controlador3.x , this.transform.position.y, this.transform.position.z);
                posicion = false;
            }
        }
        if (controlador3.x + 1f > this.transform.position.x)
        {
            this.transform.position = new Vector3(this.transform.position.x + .1f, this.transform.position.y, this.transform.position.z);
        }
        if (controlador3.x < this.transform.position.x - 1f)
        {
            this.transform.position = new Vector3(this.transform.position.x - .1f, this.transform.position.y, this.transform.position.z);
        }
    }
}
