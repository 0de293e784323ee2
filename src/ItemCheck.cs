/*
 * Keeps its box collider on for one second after each enable, and deactivates its parent if it
 * touches something tagged "die" in that window.
 */
using UnityEngine;

public class ItemCheck : MonoBehaviour
{
    private void OnEnable()
    {
        GetComponent<BoxCollider>().enabled = true;

        Invoke("FalseObject", 1);
    }
    private void FalseObject()
    {
        GetComponent<BoxCollider>().enabled = false;

    }
    private void OnCollisionEnter(Collision collision)
    {
        Debug.Log(collision.gameObject.tag);
        if (collision.gameObject.CompareTag("die"))
        {
            transform.parent.gameObject.SetActive(false);
        }
    }
}
