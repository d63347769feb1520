/*
 * Drives the effect on this object in one fixed direction: Awake caches its EffectSettings, and
 * Update writes (1, 1, 0) as its MoveVector every frame.
 */
using UnityEngine;

public class dirpoder : MonoBehaviour
{

    private GameObject go;
    private GameObject player;

    private GameObject effect;
    private EffectSettings effectSettings;
    private EffectSettings effectInstance;

    private void Awake()
    {
        effectSettings = GetComponent<EffectSettings>();
        player = GameObject.Find("barbarian_low");
    }
    private void Start()
    {

    }

    private void Update()
    {


        effectSettings.MoveVector = new Vector3(1f, 1.0f, 0.0f);

    }
}
