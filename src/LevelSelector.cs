/*
 * Turns a mouse click on a stage object of the current season into a scene load or a locked-level
 * dialog, and each frame switches those stages' box colliders off while the dialog camera is
 * shown. Awake caches each season's tagged stage objects sorted by name. The season field picks
 * which cached array both the click handler and the collider toggle use, and setSeason changes it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelSelector: MonoBehaviour {


    /// <summary>
    /// Only the first instance is stored here, but every instance still refills the static season
    /// arrays in Awake.
    /// </summary>
    public static LevelSelector _LS;

	public Camera movingCam;
	public RaycastHit hit;

    public static int level;
    public static int season = 1;

	public static GameObject[] season1;
	public static GameObject[] season2;
	public static GameObject[] season3;
	public static GameObject[] season4;
	public static GameObject[] season5;
	public static GameObject[] season6;

	private GameObject[] reff;

	public GameObject overlay;
	public GameObject oops;

	public GameObject loadingBg;
	public GameObject loadingIcon;

	//sound controller
	public AudioClip levelClickSound;

    private void Awake()
    {
        if (_LS == null)
        {
            _LS = this;
        }
        // Bikin ginian biar pasti urutan level ik
        season1 = GameObject.FindGameObjectsWithTag("season1").OrderBy(x => x.name).ToArray();
        season2 = GameObject.FindGameObjectsWithTag("season2").OrderBy(x => x.name).ToArray();
        season3 = GameObject.FindGameObjectsWithTag("season3").OrderBy(x => x.name).ToArray();
        season4 = GameObject.FindGameObjectsWithTag("season4").OrderBy(x => x.name).ToArray();
        season5 = GameObject.FindGameObjectsWithTag("season5").OrderBy(x => x.name).ToArray();
        season6 = GameObject.FindGameObjectsWithTag("season6").OrderBy(x => x.name).ToArray();
    }

    void Update() {
        getInput();
        stagesColliderTrigger();
    }

	public void getInput() {
		
		if (Input.GetMouseButtonDown (0)) {
				Ray rayMove = movingCam.ScreenPointToRay(Input.mousePosition);
				// Only hits within 100 units count; the result stays in the hit field for seasonRC
				// to read.
				if (Physics.Raycast (rayMove, out hit, 100)) {
				
					//Level Selector
					seasonRC();
				}

		}
	}
		
	public void seasonRC() {

		// Bikin tergantung switch season

		switch (season) {
		case 1:
			reff = season1;
			break;
		case 2:
			reff = season2;
			break;
		case 3:
			reff = season3;
			break;
		case 4:
			reff = season4;
			break;
		case 5:
			reff = season5;
			break;
		case 6:
			reff = season6;
			break;
		// Any other season value leaves reff holding whatever array it held before.
		default:
			break;
		}

		// The loop variable shadows the static level field, hence the class-qualified assignment
		// below; the stored value is the stage's index in the name-sorted array.
		for (int level = 0; level < reff.Length; level++) {
				if(hit.collider.name == reff[level].name) {
					SoundManager.instance.PlaySingle (levelClickSound);
					if (levelIsUnlocked(reff[level].name)) {
						LevelSelector.level = level;
						Resources.UnloadUnusedAssets ();
						loadingBg.SetActive (true);
						loadingIcon.SetActive (true);
						SceneManager.LoadScene (2);
					} else {
                        dialogCamManager.dialog = "levelLocked";
                        dialogCamManager.enableDialogCam = true;
                    }
				}
		}


	}

	public void setSeason(int newSeason) {
		season = newSeason;
	}

    public bool levelIsUnlocked(string stageName)
    {
        // Only the presence of the key matters. For a stage object named S1L0 the key is
        // unlockedLevelS1L0, the form the menu code writes for level 0.
        if (PlayerPrefs.HasKey("unlockedLevel" + stageName))
        {
            return true;
        }
        return false;
    }	

	
	public void stagesColliderTrigger() {

		switch (season) {
		case 1:
			reff = season1;
			break;
		case 2:
			reff = season2;
			break;
		case 3:
			reff = season3;
			break;
		case 4:
			reff = season4;
			break;
		case 5:
			reff = season5;
			break;
		case 6:
			reff = season6;
			break;
		default:
			break;
		}

		// With the colliders off, the raycast in getInput cannot reach the stages while the dialog
		// is up.
		if (dialogCamManager.enableDialogCam == false) {
			for (int level = 0; level < reff.Length; level++) {
				reff [level].GetComponent<BoxCollider> ().enabled = true;
			}

		} else {

			for (int level = 0; level < reff.Length; level++) {
				reff [level].GetComponent<BoxCollider> ().enabled = false;
			}

		}
			



	}

}
