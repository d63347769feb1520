using UnityEngine;
using UnityEngine.UI;
public class textmun : MonoBehaviour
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
        // Sets the same fixed mission text every frame.
        txt.text = "MISION 1: RESCATA AL CIVIL ";

    }
}
