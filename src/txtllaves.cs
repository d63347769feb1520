using UnityEngine;
using UnityEngine.UI;
public class txtllaves : MonoBehaviour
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
        // Read every frame, so the label follows the static key count.
        txt.text = "Llaves recuperadas: " + SimpleFastControlsDemo_Character.llaves;

    }
}
