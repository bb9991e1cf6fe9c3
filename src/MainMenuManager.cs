using UnityEngine;

public class MainMenuManager : MonoBehaviour {

	public static int totalSeasons = 10;
    public static int firstTimeSeasonsUnlocked = 6;

	public Camera SubCam;

	//Sound Variable
	public AudioClip playButtonSound;
	public AudioClip settingsButtonSound;
	public AudioClip creditsButtonSound;
	public AudioClip backButtonSound1;
	public AudioClip backButtonSound2;
    public AudioClip socialButtonSound;

	void Awake () {

        //Mengecek apakah ada unlockedLevel pada season baru
        //Check if there is a new season is unlocked (ex: Unlocked Level013)
        //Kalo ga ada di set ke awal (ex: Unlocked Level010)
        //if doesn't exist, set it to its default value (ex: Unlocked Level010)
        for (int i = 1; i <= totalSeasons; i++)
        {
            //Default value for season unlocked level at stage 1
            if (!PlayerPrefs.HasKey("unlockedLevelS" + i + "L0"))
            {
                //If Player have not yet been initialize, initialize season unlocked level start from 0
                PlayerPrefs.SetString("unlockedLevelS" + i + "L0", "S" + i + "L0");
            }
        }

        for(int a = 1; a <= totalSeasons; a++)
        {
            //Set default season unlocked 1-6 pada keyword unlockedseason1 s/d unlockedseason6
            if (a <= firstTimeSeasonsUnlocked) //if season is less or equal to 6
            {
                // HasKey guards the write so that existing progress is never overwritten; the
                // stored string is not read anywhere here, only whether the key exists.
                if (!PlayerPrefs.HasKey("unlockedSeason"+a))
                {
                    //If Player have not yet been initialize, initialize 6 season unlocked
                    PlayerPrefs.SetString("unlockedSeason" + a, "Season" + a); 
                    
                }
            }

            // This runs for every season with the key, newly written or not, so
            // seasonUnlocker._seasonUnlocker must exist before this Awake runs.
            if (PlayerPrefs.HasKey("unlockedSeason" + a))
            {
                seasonUnlocker._seasonUnlocker.unlockSeason(a);
            }

        }
    }

	// Update is called once per frame
	void Update () {

		// All menu input is ignored while a dialog is open.
		if (dialogCamManager.enableDialogCam == false) {
			getInput ();
		}

			
	}

	void getInput() {

		if (uiCamMover.MainIsActive) {
			if (Input.GetMouseButtonDown (0)) {
				Ray rayMove = SubCam.ScreenPointToRay (Input.mousePosition);
				RaycastHit hitmouse;
				if (Physics.Raycast (rayMove, out hitmouse, 100)) {

					//FOR Every Button in Main Menu
					if (hitmouse.collider.tag == "PlayButton") {
						SoundManager.instance.PlaySingle (playButtonSound);
						uiCamMover.currentScreen = "seasonSelect";
					}
						
					if (hitmouse.collider.tag == "OptionsButton") {
						SoundManager.instance.PlaySingle (settingsButtonSound);
						uiCamMover.currentScreen = "options";
					}

					if (hitmouse.collider.tag == "CreditsButton") {
						SoundManager.instance.PlaySingle (creditsButtonSound);
						uiCamMover.currentScreen =  "credits";
					}
				}
			}
		} else if (uiCamMover.SeasonSelectIsActive || uiCamMover.OptionsIsActive || uiCamMover.CreditsIsActive) {

			if (Input.GetMouseButtonDown (0)) {
				Ray rayMove = SubCam.ScreenPointToRay (Input.mousePosition);
				RaycastHit hitmouse;
				if (Physics.Raycast (rayMove, out hitmouse, 100)) {
					if (hitmouse.collider.tag == "backToMain") {
						SoundManager.instance.PlaySingle (backButtonSound1);
						uiCamMover.currentScreen = "backToMainMenu";
					}

					// The animated back button only counts while the season screen is active; it
					// recentres the scroller before moving the camera.
					if (uiCamMover.SeasonSelectIsActive)
						if (hitmouse.collider.tag == "backToMainAnimated") {
							SoundManager.instance.PlaySingle (backButtonSound2);
							scrollController.sc.setToCenter ();
							uiCamMover.currentScreen = "backToMainMenuAnimated";
						}
				}
			}
		} else if (uiCamMover.LevelSelectIsActive) {
			if (Input.GetMouseButtonDown (0)) {
				Ray rayMove = SubCam.ScreenPointToRay (Input.mousePosition);
				RaycastHit hitmouse;
				if (Physics.Raycast (rayMove, out hitmouse, 100) && hitmouse.collider.tag == "backToSeason") {
					SoundManager.instance.PlaySingle (backButtonSound2);
					uiCamMover.currentScreen = "backToSeasonSelect";

				}
			}
		}

        //Fungsi EXIT aplikasi
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape is checked on every screen, even with no tap.
            Application.Quit();
        }
	}
}
