/*
 * Each frame, destroys this object once the static llaves count exceeds 24.
 */
using UnityEngine;

public class KeyLimit24Destroyer : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
        if (SimpleFastControlsDemo_Character.llaves > 24)
        {
            Destroy(gameObject);
        }
    }
}
