/*
 * Destroys any object that enters this trigger, with no tag check.
 */
using UnityEngine;

public class DestroyOnContact : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D other)
    {
        Destroy(other.gameObject);
    }
}
