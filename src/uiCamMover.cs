/*
 * Acts as the menu's screen state machine: other scripts set the static currentScreen string, and
 * every Update turns it into static IsActive flags and a camera position. The flags let input
 * scripts such as optionsManager respond only on their own screen. Main, options, credits and
 * backToMainMenu snap the camera to their marker. seasonSelect, backToSeasonSelect,
 * backToMainMenuAnimated and levelSelect ease toward theirs, with levelSelect choosing one of six
 * season markers from LevelSelector.season. Main and levelSelect also reset the scroll panel to
 * scrollController.panelXPos.
 */
using UnityEngine;

public class uiCamMover : MonoBehaviour {
	
	/// <summary>
	/// Read every frame in Update; a value that matches no case leaves the flags and the camera as
	/// they were.
	/// </summary>
	public static string currentScreen;
	
	public Camera movingCam;
	
	public RectTransform scrollPanel;
	
	public GameObject startOfMain;
	public GameObject startOfSeasonSelect;
	public GameObject startOfOptions;
	public GameObject startOfCredits;

	//level select screens
	public GameObject season1;
	public GameObject season2;
	public GameObject season3;
	public GameObject season4;
	public GameObject season5;
	public GameObject season6;

	//active only bool
	public static bool MainIsActive;
	public static bool SeasonSelectIsActive;
	public static bool OptionsIsActive;
	public static bool CreditsIsActive;
	public static bool LevelSelectIsActive;
	
	/// <summary>
	/// Set true one at a time in the levelSelect case to match LevelSelector.season; every other
	/// recognised case clears all six.
	/// </summary>
	public static bool season1IsActive;
	public static bool season2IsActive;
	public static bool season3IsActive;
	public static bool season4IsActive;
	public static bool season5IsActive;
	public static bool season6IsActive;

	void Awake () {
		// Static fields outlive the scene, so Awake restores the main-screen state each time this
		// object loads.
		currentScreen = "main";
	
		MainIsActive = true;
		SeasonSelectIsActive = false;
		LevelSelectIsActive = false;
		OptionsIsActive = false;
		CreditsIsActive = false;
		
		season1IsActive = false;
		season2IsActive = false;
		season3IsActive = false;
		season4IsActive = false;
		season5IsActive = false;
		season6IsActive = false;
	}
	
	void Update () {
		switch(currentScreen){
		case "main":
			MainIsActive = true;
			SeasonSelectIsActive = false;
			LevelSelectIsActive = false;
			OptionsIsActive= false;
			CreditsIsActive = false;
			
			season1IsActive = false;
			season2IsActive = false;
			season3IsActive = false;
			season4IsActive = false;
			season5IsActive = false;
			season6IsActive = false;
			
			// Rewritten every frame while on main, so the season scroller is at panelXPos when the
			// player moves on to season select.
			scrollPanel.anchoredPosition = new Vector2(scrollController.panelXPos, scrollPanel.anchoredPosition.y);
			movingCam.transform.position = startOfMain.transform.position;
			break;
		case "seasonSelect":
			MainIsActive = false;
			SeasonSelectIsActive = true;
			LevelSelectIsActive = false;
			OptionsIsActive = false;
			CreditsIsActive= false;
			
			season1IsActive = false;
			season2IsActive = false;
			season3IsActive = false;
			season4IsActive = false;
			season5IsActive = false;
			season6IsActive = false;
			
			// Lerp with t = deltaTime * 5 covers that fraction of the remaining gap each frame. At
			// 60 fps that is about 8 percent, so the camera approaches the marker smoothly and
			// only nears it gradually.
			movingCam.transform.position = Vector3.Lerp(movingCam.transform.position, startOfSeasonSelect.transform.position, Time.deltaTime * 5);
			break;
		case "levelSelect":
			MainIsActive = false;
			SeasonSelectIsActive = false;
			LevelSelectIsActive = true;
			OptionsIsActive = false;
			CreditsIsActive= false;

			// The scroll panel is reset here as well, every frame while on level select.
			scrollPanel.anchoredPosition = new Vector2(scrollController.panelXPos, scrollPanel.anchoredPosition.y);

			// Only seasons 1 to 6 move the camera; any other value keeps the previous season flags
			// and camera position.
			if(LevelSelector.season == 1){
				season1IsActive = true;
				season2IsActive = false;
				season3IsActive = false;
				season4IsActive = false;
				season5IsActive = false;
				season6IsActive = false;
				
				movingCam.transform.position = Vector3.Lerp(movingCam.transform.position, season1.transform.position, Time.deltaTime * 5);
			}
			else if(LevelSelector.season == 2){
				season1IsActive = false;
				season2IsActive = true;
				season3IsActive = false;
				season4IsActive = false;
				season5IsActive = false;
				season6IsActive = false;
				
				movingCam.transform.position = Vector3.Lerp(movingCam.transform.position, season2.transform.position, Time.deltaTime * 5);
			}
			else if(LevelSelector.season == 3){
				season1IsActive = false;
				season2IsActive = false;
				season3IsActive = true;
				season4IsActive = false;
				season5IsActive = false;
				season6IsActive = false;
				
				movingCam.transform.position = Vector3.Lerp(movingCam.transform.position, season3.transform.position, Time.deltaTime * 5);
			}
			else if(LevelSelector.season == 4){
				season1IsActive = false;
				season2IsActive = false;
				season3IsActive = false;
				season4IsActive = true;
				season5IsActive = false;
				season6IsActive = false;
				
				movingCam.transform.position = Vector3.Lerp(movingCam.transform.position, season4.transform.position, Time.deltaTime * 5);
			}
			else if(LevelSelector.season == 5){
				season1IsActive = false;
				season2IsActive = false;
				season3IsActive = false;
				season4IsActive = false;
				season5IsActive = true;
				season6IsActive = false;
				
				movingCam.transform.position = Vector3.Lerp(movingCam.transform.position, season5.transform.position, Time.deltaTime * 5);
			}
			else if(LevelSelector.season == 6){
				season1IsActive = false;
				season2IsActive = false;
				season3IsActive = false;
				season4IsActive = false;
				season5IsActive = false;
				season6IsActive = true;
				
				movingCam.transform.position = Vector3.Lerp(movingCam.transform.position, season6.transform.position, Time.deltaTime * 5);
			}

			break;
		case "options":
			MainIsActive = false;
			SeasonSelectIsActive = false;
			LevelSelectIsActive = false;
			OptionsIsActive = true;
			CreditsIsActive = false;
			
			season1IsActive = false;
			season2IsActive = false;
			season3IsActive = false;
			season4IsActive = false;
			season5IsActive = false;
			season6IsActive = false;
			
			// Options and credits snap the camera immediately instead of easing.
			movingCam.transform.position = startOfOptions.transform.position;
			break;
		case "credits":
			MainIsActive = false;
			SeasonSelectIsActive = false;
			LevelSelectIsActive = false;
			OptionsIsActive = false;
			CreditsIsActive = true;
			
			season1IsActive = false;
			season2IsActive = false;
			season3IsActive = false;
			season4IsActive = false;
			season5IsActive = false;
			season6IsActive = false;
			
			movingCam.transform.position = startOfCredits.transform.position;
			break;
		// backToSeasonSelect behaves like seasonSelect, including the eased camera move.
		case "backToSeasonSelect":
			MainIsActive = false;
			SeasonSelectIsActive = true;
			LevelSelectIsActive = false;
			OptionsIsActive = false;
			CreditsIsActive= false;
			
			season1IsActive = false;
			season2IsActive = false;
			season3IsActive = false;
			season4IsActive = false;
			season5IsActive = false;
			season6IsActive = false;
			
			movingCam.transform.position = Vector3.Lerp(movingCam.transform.position, startOfSeasonSelect.transform.position, Time.deltaTime * 5);
			break;
		// backToMainMenu matches main except that it does not reset the scroll panel.
		case "backToMainMenu":
			MainIsActive = true;
			SeasonSelectIsActive = false;
			LevelSelectIsActive = false;
			OptionsIsActive= false;
			CreditsIsActive = false;
			
			season1IsActive = false;
			season2IsActive = false;
			season3IsActive = false;
			season4IsActive = false;
			season5IsActive = false;
			season6IsActive = false;
			
			movingCam.transform.position = startOfMain.transform.position;
			break;
		// Sets the same flags as main, but the camera eases toward startOfMain as in the other
		// animated cases, and the scroll panel is left untouched.
		case "backToMainMenuAnimated":
			MainIsActive = true;
			SeasonSelectIsActive = false;
			LevelSelectIsActive = false;
			OptionsIsActive= false;
			CreditsIsActive = false;
			
			season1IsActive = false;
			season2IsActive = false;
			season3IsActive = false;
			season4IsActive = false;
			season5IsActive = false;
			season6IsActive = false;
			
			movingCam.transform.position = Vector3.Lerp(movingCam.transform.position, startOfMain.transform.position, Time.deltaTime * 5);

			break;
		}	
	}
}
