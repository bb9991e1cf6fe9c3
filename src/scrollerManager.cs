/*
 * Enables only the season button currently near centerToCompare on the season scroller and routes
 * its press. Update recomputes each button's horizontal distance every frame. Within 4 units the
 * button becomes clickable unless the dialog is open; otherwise it is disabled. checkWhatToDo goes
 * to level select when PlayerPrefs holds an unlockedSeason key for the season; if not, it records
 * seasonToBuy and opens the locked dialog for dialogCamManager to show.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class scrollerManager : MonoBehaviour {

	public GameObject[] buttons;
	public GameObject centerToCompare;
	/// <summary>
	/// Must be sized in the Inspector to at least buttons.Length, since Update writes into it
	/// without allocating.
	/// </summary>
	public float[] distance;
	public ScrollRect scrollRect;
	public string currentButton;
	public static int seasonToBuy;
	
	public AudioClip seasonSelectButton;
	
	void Start () {	
		// Buttons from index 6 onward start disabled; Update then decides each button by its
		// distance.
		for(int i = 6; i < buttons.Length; i++){
			buttons[i].GetComponent<Button>().interactable = false;
			buttons[i].GetComponent<Image>().raycastTarget = false;
		}
	
		currentButton = "MainMenuButton";
	}
	
	void Update () {
		for (int i = 0; i < buttons.Length; i++){
			distance[i] = Mathf.Abs(centerToCompare.transform.position.x - buttons[i].transform.position.x);

			if(distance[i] < 4f){			
				if(!dialogCamManager.enableDialogCam){
					scrollRect.enabled = true;
					buttons[i].GetComponent<Button>().interactable = true;
					buttons[i].GetComponent<Image>().raycastTarget = true;
				}
			}else{
				buttons[i].GetComponent<Button>().interactable = false;
				buttons[i].GetComponent<Image>().raycastTarget = false;
			}
		}
	}
	
	public void checkWhatToDo(int seasonNo){
		SoundManager.instance.PlaySingle(seasonSelectButton);
		for(int i = 1; i <= MainMenuManager.totalSeasons; i++){
			  if(i == seasonNo){
				 if(PlayerPrefs.HasKey("unlockedSeason"+seasonNo)){
				    goToLevelSelect(seasonNo);
				 }else{
					showDialog();
					seasonToBuy = seasonNo;
				}
			}
		}		
	}
	
	public void goToLevelSelect(int season){
		// The press counts only if that season's button, at index season - 1, is still
		// interactable.
		if(buttons[season-1].GetComponent<Button>().interactable){
		LevelSelector._LS.setSeason(season);
		SpritesManager._SM.setSprite();
		uiCamMover.currentScreen = "levelSelect";
		}
	}

	public void showDialog(){
		for(int i = 0; i < buttons.Length; i++){
			if(buttons[i].GetComponent<Button>().interactable){
				buttons[i].GetComponent<Button>().interactable = false;
				buttons[i].GetComponent<Image>().raycastTarget = false;
			}
		}
	
		scrollRect.StopMovement();
		scrollRect.enabled = false;
		dialogCamManager.enableDialogCam = true;
		dialogCamManager.dialog = "seasonLocked";
	}
}
