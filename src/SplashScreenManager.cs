/*
 * Keeps the first instance as a static singleton and, when SplashScreen is called, waits one
 * second in a coroutine before loading build scene 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class SplashScreenManager : MonoBehaviour {
	public RaycastHit hit;
	public static SplashScreenManager instance = null;

	public GameObject logoCALSARIX;
	public GameObject logoZENDETEC;

	void Awake(){
		if(instance == null){
			//if not, set instance to this
			instance = this;
		}
	}

	public IEnumerator WaitBeforeShowingButton(){
		yield return new WaitForSeconds(1.0f);
		SceneManager.LoadScene(1);
	}

	public void SplashScreen(){
		StartCoroutine(WaitBeforeShowingButton());
	}
}
