/*
 * Forwards splash animation events to SplashScreenManager and plays a configured clip through
 * SoundManager.
 */
using UnityEngine;

public class SplashAnimationEvents : MonoBehaviour {

	public AudioClip eventSound;

	public void ShowButtons () {
		SplashScreenManager.instance.SplashScreen();
	}

	void PlaySound () {
		SoundManager.instance.PlaySingle(eventSound);
	}
}
