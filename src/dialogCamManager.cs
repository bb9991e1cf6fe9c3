/*
 * Shows or hides a dialog camera based on two static fields that other scripts set:
 * enableDialogCam turns it on and dialog picks which text appears. While it is enabled, a click is
 * raycast through dialogCam. A hit tagged close plays a sound and clears the flag, and a hit
 * tagged Shop unlocks scrollerManager.seasonToBuy and loads scene 0. While it is disabled, the
 * camera and both texts are switched off every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class dialogCamManager : MonoBehaviour {

	public static bool enableDialogCam = false; 
	public static string dialog;
	public Camera dialogCam;
	public GameObject oopsText;
	public GameObject lockedText;
	public GameObject shopButton;
	public RaycastHit hit;
	
	public AudioClip closeButton;
	


	void Awake () {
		// Reset here because static fields keep their value across scene loads.
		enableDialogCam = false;
	}


	void Update () {
		
		if(enableDialogCam){

			//if locked because need purchase to unlock season
			if(dialog == "seasonLocked"){
				lockedText.SetActive(true);
				oopsText.SetActive(false);
				shopButton.SetActive(true);
			}
			//if locked because level not passed
			else if(dialog == "levelLocked"){
				lockedText.SetActive(false);
				oopsText.SetActive(true);
				shopButton.SetActive(false);
			}
			
			dialogCam.enabled = true;
			if(Input.GetMouseButtonDown(0)){
				Ray ray = dialogCam.ScreenPointToRay(Input.mousePosition);
				if(Physics.Raycast(ray, out hit, 100)){
					if(hit.collider.tag == "close"){
						SoundManager.instance.PlaySingle(closeButton);
                        enableDialogCam = false;
					}
					else if(hit.collider.tag == "Shop"){
					//this is temporary for testing purposes only
						seasonUnlocker._seasonUnlocker.unlockSeason(scrollerManager.seasonToBuy);
						Debug.Log("Open shop");
						SceneManager.LoadScene(0);
					}
				}
			}
		}
		else{
			dialogCam.enabled = false;
		
			if(lockedText.activeInHierarchy){
				lockedText.SetActive(false);
			}
			if(oopsText.activeInHierarchy){
				oopsText.SetActive(false);
			}
		}
	}
}
