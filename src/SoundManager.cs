/*
 * Plays clips through three audio sources that other scripts reach via the static instance, with
 * an optional random pitch.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public AudioSource fxSource;
	public AudioSource musicSource;
	public AudioSource conflictPlayer;

	public static SoundManager instance;
	public AudioClip rocketwhoof;

	public float lowPitch = 0.92f;
	public float highPitch = 1.07f;

	public void Start (){
		// The instance is assigned only when Start runs, so calls made before any Start has run
		// find it null.
		instance = this;
	}

	public void PlayStraight (AudioClip clip){
		// Replacing the clip and calling Play cuts off whatever this source was already playing.
		fxSource.clip = clip;
		fxSource.Play ();
	}

	public void PlayRndSFX (AudioClip clip){
		fxSource.clip = clip;
		// The pitch stays on fxSource afterwards, so a later PlayStraight keeps the last random
		// pitch.
		float randomPitch = Random.Range(lowPitch, highPitch);
		fxSource.pitch = randomPitch;
		fxSource.Play ();
	}

	public void PlayRndConflict (AudioClip clip){
		conflictPlayer.clip = clip;
		float randomPitch = Random.Range(lowPitch, highPitch);
		conflictPlayer.pitch = randomPitch;
		conflictPlayer.Play ();
	}

	public void changeMusic(AudioClip clip){
		musicSource.clip = clip;
		musicSource.Play ();
	}

	public void changeTone(float tone){
		//if given a value less than 1, pitches down. If greater than 1, pitches up.
		musicSource.pitch = tone;
	}

	public void playRocket(){
		PlayRndSFX (rocketwhoof);
	}
}
