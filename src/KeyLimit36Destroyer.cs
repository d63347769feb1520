/*
 * Each frame, destroys this object once the static llaves count exceeds 36.
 */
using UnityEngine;

public class KeyLimit36Destroyer : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
        if (SimpleFastControlsDemo_Character.llaves > 36)
        {
            Destroy(gameObject);
        }
    }
}
