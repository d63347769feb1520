/*
 * Each frame, destroys this object once the static llaves count exceeds 12.
 */
using UnityEngine;

public class AltKeyLimit12Destroyer : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
        if (SimpleFastControlsDemo_Character.llaves > 12)
        {
            Destroy(gameObject);
        }
    }
}
