using UnityEngine;

public class SoundManager: MonoBehaviour {

	public static SoundManager instance = null;     //Allows other scripts to call functions from SoundManager.             
	public AudioSource efxSource;
	public AudioSource musicSource;                                  
	public float lowPitchRange = .95f;              //The lowest a sound effect will be randomly pitched.
	public float highPitchRange = 1.05f;

	void Awake () {
		// The first SoundManager is kept; any later one destroys its whole GameObject.
		if (instance == null){
			instance = this;
		}
		else if (instance != null) {
			Destroy (gameObject);
		}
	}

	/// <summary>
	/// Replaces the single effects clip, so a new effect cuts off the one still playing.
	/// </summary>
	public void PlaySingle(AudioClip clip) {

		efxSource.clip = clip;
		efxSource.Play ();
	} 

	public void RandomiseSfx(params AudioClip[] clips) {

		// The int overload of Random.Range excludes the max, giving an index from 0 to
		// clips.Length - 1; an empty array makes the indexing fail.
		int randomIndex = Random.Range(0, clips.Length);	//Choose a random number between 0 and clips.Length
		float randomPitch = Random.Range(lowPitchRange, highPitchRange);	//Choose random pitch between lowPitchRange (.95f) and highPitchRange (1.05f) 
		// The pitch stays on efxSource afterwards, so a later PlaySingle keeps the last random
		// pitch.
		efxSource.pitch = randomPitch;	//Set the pitch of the audio source to the randomly chosen pitch.
		efxSource.clip = clips[randomIndex];	//Set the clip to the clip at index randomIndex in clips if there is more than 1 clip passed to params clips array.
		efxSource.Play ();	//Play the sound.
	}

	public void RandomiseMusic(params AudioClip[] clips) {

		int randomIndex = Random.Range(0, clips.Length);	//Choose a random number between 0 and clips.Length
		musicSource.loop = true;
		musicSource.clip = clips[randomIndex];	//Set the clip to the clip at index randomIndex in clips if there is more than 1 clip passed to params clips array.
		musicSource.Play ();	//Play the sound.
	}

	/// <summary>
	/// The "music" and "sound" commands are checked separately; any other string does nothing.
	/// </summary>
	public void MuteSfx(string mute) {
		
		if (mute == "musicPause") {
			musicSource.Pause ();
			musicSource.mute = true;
		} else if (mute == "musicPlay") {
			musicSource.Play ();
			musicSource.mute = false;
		}

		if (mute == "soundPause") {
			efxSource.Pause ();
			efxSource.mute = true;
		} else if (mute == "soundPlay") {
			efxSource.Play ();
			efxSource.mute = false;
		}
	}

}
