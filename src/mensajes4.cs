using UnityEngine;
using UnityEngine.UI;

public class mensajes4 : MonoBehaviour {
    Text txt;
    /// <summary>
    /// This field is not read here; the label reads game4.mensaje instead.
    /// </summary>
    public static string mensaje = string.Empty;
    // Use this for initialization
    void Start()
    {
        txt = this.gameObject.GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Copies game4.mensaje into the label every frame, so it always shows the latest value.
        txt.text = game4.mensaje;
    }
}
