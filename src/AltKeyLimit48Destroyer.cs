/*
 * Each frame, destroys this object once the static llaves count exceeds 48.
 */
using UnityEngine;

public class AltKeyLimit48Destroyer : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
        if (SimpleFastControlsDemo_Character.llaves > 48)
        {
            Destroy(gameObject);
        }
    }
}
