using UnityEngine;
using UnityEngine.UI;
public class txtbombas : MonoBehaviour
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
        // Read every frame, so the label tracks the static bomb count.
        txt.text = "BOMB: " + SimpleFastControlsDemo_Character.bomb;

    }
}
