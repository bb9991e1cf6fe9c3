/*
 * Holds the menu and gameplay audio clips assigned in the inspector and makes them reachable
 * through the static _AEM reference. It plays nothing itself; callers pass these clips to whatever
 * plays them.
 */
using UnityEngine;

public class audioEffectsManager : MonoBehaviour {

	public static audioEffectsManager _AEM;

	//Global Effect
	public AudioClip openShopAudio;
	public AudioClip closeDialogButtonAudio;

	//Main Menu Sound
	public AudioClip playButtonAudio;
	public AudioClip optionsButtonAudio;
	public AudioClip creditsButtonAudio;
	public AudioClip backButtonAudio;
	public AudioClip levelClickAudio;
	public AudioClip muteUnmuteAudio;
	public AudioClip seasonSelectAudio;

	//Level Gameplay Sound
	public AudioClip audioCorrect;
	public AudioClip audioWrong;
	public AudioClip goToMenuAudio;
	public AudioClip replayAudio;
	public AudioClip nextLevelAudio;
	public AudioClip pauseAudio;
	public AudioClip readyAudio;
	public AudioClip chickenDingAudio;
	public AudioClip winAudio;
	public AudioClip loseAudio;

	void Awake()
	{
		if (_AEM == null)
		{
			_AEM = this;
		}
		else if (_AEM != this)
		{
			// A second instance destroys its whole GameObject, leaving the first one in _AEM.
			Destroy(gameObject);
		}
	}

}
