/*
 * Spawns copies of the municion prefab at eight Transform points, each on its own timer, while
 * SimpleFastControlsDemo_Character.aliens is below 3. Each point's timer adds Time.deltaTime every
 * frame. When a timer passes its threshold, a copy is instantiated with the prefab's own rotation
 * and that timer resets to zero. All eight points share the machines counter, and spawning stops
 * once it reaches 90.
 */
using UnityEngine;

public class InstanciaMun : MonoBehaviour
{
    public GameObject municion;
    private GameObject pmun;
    /// <summary>
    /// Per-point elapsed seconds: tm1 pairs with posicion1, tm2 with posicion2, tm3 with posicion3,
    /// tm4 with posicion, and tm5 through tm8 with posicion5 through posicion8.
    /// </summary>
    private float tm1=0;
    private float tm2;
    private float tm3;
    private float tm4;
    private float tm5=0;
    private float tm6;
    private float tm7;
    private float tm8;
    public Transform posicion,posicion1,posicion2,posicion3,posicion5,posicion6,posicion7,posicion8;
    private int contador;
    /// <summary>
    /// Spawns across all points combined; nothing here resets it, so the 90 cap lasts for this
    /// object's lifetime.
    /// </summary>
    private int machines;


    // Use this for initialization
    void Start()
    {
            machines = 0;
        
    }

    // Update is called once per frame
    void Update()
    {
       
           
        // While aliens is below 3, the spawner is placed at x = 100 every frame, keeping its y and
        // z.
        if (SimpleFastControlsDemo_Character.aliens<3)
            transform.position = new Vector3(100f, transform.position.y, transform.position.z);

        // The cap is tested once before the eight timers run, so a frame starting at 89 can still
        // spawn at several points and end above 90.
        if (machines < 90 && SimpleFastControlsDemo_Character.aliens < 3)
        {
            tm1 = tm1 + 1 * Time.deltaTime;
            // Example: tm1 passes 7 about seven seconds after its last reset, giving one spawn at
            // posicion1 roughly every 7 s; setting it to 0 discards any overshoot.
            if (tm1 > 7)
            {
                pmun = Instantiate(municion, new Vector3(posicion1.position.x, posicion1.position.y, posicion1.position.z), municion.transform.rotation);
                machines = machines + 1;
                tm1 = 0;
            }
            tm2 = tm2 + 1 * Time.deltaTime;
            if (tm2 > 22)
            {
                pmun = Instantiate(municion, new Vector3(posicion2.position.x, posicion2.position.y, posicion2.position.z), municion.transform.rotation);
                tm2 = 0;
                machines = machines + 1;
            }
            tm3 = tm3 + 1 * Time.deltaTime;
            if (tm3 > 5)
            {
                pmun = Instantiate(municion, new Vector3(posicion3.position.x, posicion3.position.y, posicion3.position.z), municion.transform.rotation);
                tm3 = 0;
                machines = machines + 1;
            }
            tm4 = tm4 + 1 * Time.deltaTime;
            if (tm4 > 25)
            {
                pmun = Instantiate(municion, new Vector3(posicion.position.x, posicion.position.y, posicion.position.z), municion.transform.rotation);
                tm4 = 0;
                machines = machines + 1;
            }
            tm5 = tm5 + 1 * Time.deltaTime;
            if (tm5 > 7)
            {
                pmun = Instantiate(municion, new Vector3(posicion5.position.x, posicion5.position.y, posicion5.position.z), municion.transform.rotation);
                machines = machines + 1;
                tm5 = 0;
            }
            tm6 = tm6 + 1 * Time.deltaTime;
            if (tm6 > 12)
            {
                pmun = Instantiate(municion, new Vector3(posicion6.position.x, posicion6.position.y, posicion6.position.z), municion.transform.rotation);
                tm6 = 0;
                machines = machines + 1;
            }
            tm7 = tm7 + 1 * Time.deltaTime;
            if (tm7 > 10)
            {
                pmun = Instantiate(municion, new Vector3(posicion7.position.x, posicion7.position.y, posicion7.position.z), municion.transform.rotation);
                tm7 = 0;
                machines = machines + 1;
            }
            tm8 = tm8 + 1 * Time.deltaTime;
            if (tm8 > 15)
            {
                pmun = Instantiate(municion, new Vector3(posicion8.position.x, posicion8.position.y, posicion8.position.z), municion.transform.rotation);
                tm8 = 0;
                machines = machines + 1;
            }
        }

        
	
	}
}
