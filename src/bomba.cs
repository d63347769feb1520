using UnityEngine;

public class bomba : MonoBehaviour
{
    public GameObject Explosion;
    private GameObject pExplosion;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnCollisionEnter(Collision collision)
    {
        Destroy(gameObject); //Esto elimina al proyectil
        // Destroy is deferred to frame end, so transform still holds the impact point; spawn one
        // unit up.
        pExplosion = Instantiate(Explosion, new Vector3(transform.position.x,transform.position.y + 1,transform.position.z), Explosion.transform.rotation );
    }
}
