using UnityEngine;
using UnityEngine.UI;

public class mensajes3 : MonoBehaviour {
    Text txt;
    // Use this for initialization
    void Start()
    {
        // Start caches the Text on this same object; Update depends on it.
        txt = this.gameObject.GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Copies game3.mensaje into the label every frame, so it always shows the latest value.
        txt.text = game3.mensaje;
    }
}
