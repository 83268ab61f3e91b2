/*
 * Plays looping music from Start and click sounds on request, both only while
 * MotoState.check_sound is on. Update stops the music once sound is off.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class SoundClick : MonoBehaviour {

	public AudioClip click;
	public AudioClip nen;

	void Start () {
		play_nen();
	}

	// The music stops when sound is turned off.
	void Update () {
		if (!MotoState.check_sound && GetComponent<AudioSource>().isPlaying) {
			GetComponent<AudioSource>().Stop();
		}
	}

	public void play_click () {
		if (MotoState.check_sound) {
			GetComponent<AudioSource>().PlayOneShot(click);
		}
	}

	public void play_nen () {
		// The clip is set only when nothing is playing, so a second call leaves the current music
		// running.
		if (MotoState.check_sound && !GetComponent<AudioSource>().isPlaying) {
			GetComponent<AudioSource>().clip = nen;
			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().Play();
		}
	}
}
