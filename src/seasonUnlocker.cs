/*
 * Keeps the first instance as a static singleton and records a season as unlocked by saving an
 * unlockedSeason key in PlayerPrefs once.
 */
using UnityEngine;

public class seasonUnlocker : MonoBehaviour {

	public static seasonUnlocker _seasonUnlocker;

	void Awake(){
		if (_seasonUnlocker == null){
			_seasonUnlocker = this;
		}
	}

	public void unlockSeason(int season){
		if(!PlayerPrefs.HasKey("unlockedSeason"+season)){
			PlayerPrefs.SetString("unlockedSeason"+season, "Season"+season);
			Debug.Log("Season " + season + " is unlocked!");
		}
	}
}
