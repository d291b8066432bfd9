/*
 * At Start, adds a VideoPlayer and an AudioSource to this object and sends the clip's first audio
 * track through that AudioSource. It then prepares videoToPlay and shows its frames in the
 * RawImage once preparation finishes. A coroutine starts playback and logs the whole seconds
 * played on each frame until the clip stops.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

	public class PlayVideo : MonoBehaviour {

	public RawImage image;
	public VideoClip videoToPlay;

	private VideoPlayer videoPlayer;
	private VideoSource videoSource;

	private AudioSource audioSource;

		// Use this for initialization
		void Start () {
		// Keeps the app, and with it the video, running when the window loses focus.
		Application.runInBackground = true;
		StartCoroutine(playVideo());
	}

	IEnumerator playVideo()
	{
		videoPlayer = gameObject.AddComponent<VideoPlayer>();
		audioSource = gameObject.AddComponent<AudioSource>();
		
		videoPlayer.playOnAwake = false;
		audioSource.playOnAwake = false;
		audioSource.Pause();

		videoPlayer.source = VideoSource.VideoClip;

		videoPlayer.audioOutputMode = VideoAudioOutputMode.AudioSource;
		// Track 0 is enabled and sent to the AudioSource before Prepare, so the prepared clip
		// carries its sound.
		videoPlayer.EnableAudioTrack(0, true);
		videoPlayer.SetTargetAudioSource(0, audioSource);

		videoPlayer.clip = videoToPlay;
		videoPlayer.Prepare();

		// Polls once per frame until preparation completes; the texture is read only after that.
		while(videoPlayer.isPrepared == false)
		{
			yield return null;
		}

		Debug.Log("Done Preparing Video");

		image.texture = videoPlayer.texture;

		videoPlayer.Play();
		audioSource.Play();

		Debug.Log("Playing Video");

		while(videoPlayer.isPlaying)
		{
			Debug.LogWarning("Video Time: " + Mathf.FloorToInt((float)videoPlayer.time));
			yield return null;
		}

		Debug.Log("Done Playing Video");

    } 

	// Update is called once per frame
	void Update () {

	}
}
