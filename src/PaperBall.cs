/*
 * Caches the ball's Rigidbody2D on Start. Its trigger handler has an empty body.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PaperBall : MonoBehaviour {
    public Rigidbody2D paper;
    // Use this for initialization
    void Start()
    {
        paper = GetComponent<Rigidbody2D>();
    }


    private void OnTriggerEnter2D(Collider2D other)
    {
        


    }

}
