// Stand-in for the effects package's EffectSettings: no particles; each frame it moves its object
// along MoveVector.
using UnityEngine;

public class EffectSettings : MonoBehaviour
{
    public Vector3 MoveVector;

    void Update()
    {
        transform.position = transform.position + MoveVector * Time.deltaTime;
    }
}
