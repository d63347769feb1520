/*
 * Lets a tile give way under the object named player1: a collision raises pisocaer, Update adds
 * frame time to tiempopiso, and past one second the Rigidbody leaves kinematic mode so physics
 * moves it.
 */
using UnityEngine;

public class caidapiso1 : MonoBehaviour {
    private Rigidbody piso;
    /// <summary>
    /// A landing on this tile starts its own timer.
    /// </summary>
    public bool pisocaer = false;
    float tiempopiso;


    void Start()
    {
        tiempopiso = 0f;
        pisocaer = false;
        piso = GetComponent<Rigidbody>();
    }

    void Update()
    {
        if (pisocaer)
        {
            tiempopiso += 1f * Time.deltaTime;
            if (tiempopiso > 1f)
            {
                tiempopiso = 0f;
                piso.isKinematic = false;
                pisocaer = false;
            }

        }
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "player1")
        {
            // Touching again mid-countdown keeps the elapsed time rather than restarting it.
            pisocaer = true;
            Debug.Log("colisionapiso");
        }
    }
}
