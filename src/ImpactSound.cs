/*
 * Plays one of four audio sources when another object collides with this one, choosing by that
 * object's tag. Any tag not checked here plays nothing.
 */
using UnityEngine;

public class ImpactSound : MonoBehaviour
{
    public AudioSource SpitBall;
    public AudioSource MoonRock;
    public AudioSource UltraBall;
    public AudioSource PaperBall;

    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "SpitBall")
        {
            SpitBall.Play();
        }

        else if (other.gameObject.tag == "MoonRockBall")
        {
            MoonRock.Play();
        }

        else if (other.gameObject.tag == "UltraBall")
        {
            UltraBall.Play();
        }

        // This check sits outside the chain above, and a "GoldenBall" hit plays the PaperBall
        // source.
        if (other.gameObject.tag == "GoldenBall")
        {
            PaperBall.Play();
        }
    }
}
