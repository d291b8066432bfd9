/*
 * Plays the portalSplash sound whenever any 2D collider enters this object's trigger, whatever its
 * tag.
 */
using UnityEngine;

	

	public class PlaySoundOnTrigger : MonoBehaviour {

	public AudioSource portalSplash;

		// Use this for initialization
		void Start () {

	}
	
	// Update is called once per frame
	void Update () {

}
	void OnTriggerEnter2D(Collider2D other){
		portalSplash.Play();
	}
}
