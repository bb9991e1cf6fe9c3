/*
 * Keeps the sound and music mute settings as the strings "true" or "false", loads them from
 * PlayerPrefs in Awake and writes them back on each toggle. The static fields are read elsewhere,
 * for example in Difference, to decide whether to play effects. Input is handled only while
 * uiCamMover.OptionsIsActive; a click is raycast through UICam and the hit tag selects a toggle or
 * a link. Each toggle moves a slider knob to its on or off marker and tells SoundManager to pause
 * or resume. Links open only after the button sound finishes, via PlaySoundBeforeLoadScene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class optionsManager : MonoBehaviour {

	public Camera UICam;
	public GameObject slider;
	public GameObject slider2;
	public GameObject onPlace;
	public GameObject onPlace2;
	public GameObject offPlace;
	public GameObject offPlace2;

	public static string soundMute;
	public static string musicMute;

	public AudioClip onMuteButtonSound;
	public AudioClip socialButtonSound;


	void Awake () {
		// A stored value also positions its slider at once. With no key, the default "false" (not
		// muted) is saved so later reads find a key.
		if(PlayerPrefs.HasKey("soundMute")){
			soundMute = PlayerPrefs.GetString("soundMute");
			muteSound(soundMute);
		}else{
			soundMute = "false";
			PlayerPrefs.SetString("soundMute",soundMute);
		}

		if(PlayerPrefs.HasKey("musicMute")){
			musicMute = PlayerPrefs.GetString("musicMute");
			muteMusic(musicMute);
		}else{
			musicMute = "false";
			PlayerPrefs.SetString("musicMute",musicMute);
		}
	}

	void Update () {
		getInput();
	}

	void getInput () {
		if(uiCamMover.OptionsIsActive && Input.GetMouseButtonDown(0)){

			Ray ray = UICam.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;

			if(Physics.Raycast(ray, out hit, 100)){

				if(hit.collider.tag == "soundButton"){
					// Any value other than "false" counts as muted here and flips to "false".
					if(soundMute == "false"){
						SoundManager.instance.PlaySingle(onMuteButtonSound);
						soundMute = "true";
						muteSound(soundMute);
						SoundManager.instance.MuteSfx("soundPause");
						PlayerPrefs.SetString("soundMute",soundMute);
					}else{
						SoundManager.instance.PlaySingle(onMuteButtonSound);
						soundMute = "false";
						muteSound(soundMute);
						SoundManager.instance.MuteSfx("soundPlay");
						PlayerPrefs.SetString("soundMute",soundMute);
					}
				}
				if(hit.collider.tag == "volumeButton"){
					if(musicMute == "false"){
						SoundManager.instance.PlaySingle(onMuteButtonSound);
						musicMute = "true";
						muteMusic(musicMute);
						SoundManager.instance.MuteSfx("musicPause");
						PlayerPrefs.SetString("musicMute",musicMute);
					}else{
						SoundManager.instance.PlaySingle(onMuteButtonSound);
						musicMute = "false";
						muteMusic(musicMute);
						SoundManager.instance.MuteSfx("musicPlay");
						PlayerPrefs.SetString("musicMute",musicMute);
					}
				}

				if(hit.collider.tag == "Facebook"){
					float temp = Time.timeSinceLevelLoad;
					StartCoroutine(PlaySoundBeforeLoadScene(socialButtonSound, "fb://page/000000000000000"));

					if(Time.timeSinceLevelLoad - temp <= 1.0f){
						StartCoroutine(PlaySoundBeforeLoadScene(socialButtonSound, "https://www.facebook.com/examplestudio"));
					}
				}
				else if(hit.collider.tag == "MoreGames"){
					float temp = Time.timeSinceLevelLoad;
					
					// On any platform other than Android or iPhone this branch opens nothing.
					if(Application.platform == RuntimePlatform.Android){
						StartCoroutine(PlaySoundBeforeLoadScene(socialButtonSound, "market://play.google.com/store/apps/developer?id=Example%20Studio&hl=en"));
							
					}
					else if(Application.platform == RuntimePlatform.IPhonePlayer){
						StartCoroutine(PlaySoundBeforeLoadScene(socialButtonSound, "itms-apps://itunes.apple.com/my/developer/example-studio/id000000000"));
					}
					
					if(Time.timeSinceLevelLoad - temp <= 1.0f){
						if(Application.platform == RuntimePlatform.Android){
							StartCoroutine(PlaySoundBeforeLoadScene(socialButtonSound, "https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en"));
						}
						else if(Application.platform == RuntimePlatform.IPhonePlayer){
							StartCoroutine(PlaySoundBeforeLoadScene(socialButtonSound, "https://itunes.apple.com/my/developer/example-studio/id000000000"));
						}
					}
				}
				else if(hit.collider.tag == "Youtube"){
					StartCoroutine(PlaySoundBeforeLoadScene(socialButtonSound, "http://studio.example/privacy/privacypolicy.htm"));
				}
			}
		}
	}

	/// <summary>
	/// Sound uses slider2 with onPlace2 and offPlace2, while music uses slider with onPlace and
	/// offPlace. A string other than "true" or "false" leaves the slider where it is.
	/// </summary>
	public void muteSound(string mute){
		if(mute == "true"){
			slider2.GetComponent<Transform>().position = offPlace2.GetComponent<Transform>().position;
		}else if(mute == "false"){
			slider2.GetComponent<Transform>().position = onPlace2.GetComponent<Transform>().position;
		}
	}

	public void muteMusic(string mute){
		if(mute == "true"){
			slider.GetComponent<Transform>().position = offPlace.GetComponent<Transform>().position;
		}else if(mute == "false"){
			slider.GetComponent<Transform>().position = onPlace.GetComponent<Transform>().position;
		}
	}

	/// <summary>
	/// Waits the clip's full length before opening the URL so the button sound is heard first. The
	/// clip must not be null, because its length sets the wait.
	/// </summary>
	public IEnumerator PlaySoundBeforeLoadScene(AudioClip clip, string urlName){
		SoundManager.instance.PlaySingle(clip);
		yield return new WaitForSeconds(clip.length);
		Application.OpenURL(urlName);
	}
}
