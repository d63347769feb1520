using UnityEngine;
using UnityEngine.UI;
public class txtcivl : MonoBehaviour
{
    Text txt;
    // Use this for initialization
    void Start()
    {

        txt = gameObject.GetComponent<Text>();

    }

    // Update is called once per frame
    void Update()
    {
        // The total of 4 is part of the text, not computed.
        txt.text = "Civiles Rescatados: " + game.playersc + " de 4";

    }
}
