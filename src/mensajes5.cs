using UnityEngine;
using UnityEngine.UI;

public class mensajes5 : MonoBehaviour {
    Text txt;
    /// <summary>
    /// This field is not read here; the label reads game5.mensaje instead.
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
        // Copies game5.mensaje into the label every frame, so it always shows the latest value.
        txt.text = game5.mensaje;
    }
}
