/*
 * When this object's collider hits an object with one of seven exact names, it spawns a copy of
 * the item prefab one unit ahead along its own forward axis, then destroys itself. Unity calls
 * OnCollisionEnter only for non-trigger colliders where at least one side has a Rigidbody.
 */
using UnityEngine;
using UnityEngine.UI;

public class colstar : MonoBehaviour
{
    /// <summary>
    /// Holds the most recently spawned copy; nothing in this class reads it.
    /// </summary>
    private GameObject pitem;
    /// <summary>
    /// Prefab spawned on a matching hit; the copy keeps the prefab's own rotation, not this
    /// object's.
    /// </summary>
    public GameObject item;

    private void Start()
    {

    }
    private void Update()
    {
    }

    /// <summary>
    /// Names are compared with exact, case-sensitive string equality.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "player1")
        {
            // Example: at (2,0,5) facing +z, the copy appears at (2,0,6).
            pitem = Instantiate(item, transform.forward + new Vector3(transform.position.x, transform.position.y, transform.position.z), item.transform.rotation);
            // Destroy takes effect after the current frame, so the remaining checks still run.
            Destroy(this.gameObject);
        }

        if (collision.gameObject.name == "Bip01 Spine")
        {
            pitem = Instantiate(item, transform.forward + new Vector3(transform.position.x, transform.position.y, transform.position.z), item.transform.rotation);
            Destroy(this.gameObject);
        }
        if (collision.gameObject.name == "Bip01 Pelvis")
        {
            pitem = Instantiate(item, transform.forward + new Vector3(transform.position.x, transform.position.y, transform.position.z), item.transform.rotation);
            Destroy(this.gameObject);
        }
        if (collision.gameObject.name == "barrera1")
        {
            pitem = Instantiate(item, transform.forward + new Vector3(transform.position.x, transform.position.y, transform.position.z), item.transform.rotation);
            Destroy(this.gameObject);
        }
        if (collision.gameObject.name == "barrera2")
        {
            pitem = Instantiate(item, transform.forward + new Vector3(transform.position.x, transform.position.y, transform.position.z), item.transform.rotation);
            Destroy(this.gameObject);
        }
        if (collision.gameObject.name == "barrera3")
        {
            pitem = Instantiate(item, transform.forward + new Vector3(transform.position.x, transform.position.y, transform.position.z), item.transform.rotation);
            Destroy(this.gameObject);
        }
        if (collision.gameObject.name == "barrera4")
        {
            pitem = Instantiate(item, transform.forward + new Vector3(transform.position.x, transform.position.y, transform.position.z), item.transform.rotation);
            Destroy(this.gameObject);
        }
    }
}
