using UnityEngine;

public class SetActiveResursively {

	//sets the object and every object under it active or inactive
	public static void SetActiveRecursively(GameObject rootObject, bool active){
		rootObject.SetActive(active);
		for(int i = 0; i < rootObject.transform.childCount; i++){
			SetActiveRecursively(rootObject.transform.GetChild(i).gameObject, active);
		}
	}
}
