/*
 * Snaps a horizontally scrolling panel of buttons to the button closest to a center marker once
 * dragging ends. Each Update measures every button's world-space distance to center and picks the
 * nearest. When not scrolling, it eases the panel's anchored x toward that button's slot, and the
 * panel is then clamped between leftLimit and rightLimit. startDrag and endDrag toggle the
 * snapping, and setToCenter restores panelXPos.
 */
using UnityEngine;
using UnityEngine.UI;

public class scrollController : MonoBehaviour {

 	public RectTransform panel;
	public UnityEngine.UI.Button[] buttons;
	public RectTransform center;
	public static float panelXPos = -145f;

	public float[] distance;
	private int buttonDistance;
	private int minButtonNum;
	private int offset = 100;
	private float lerpOffset = 10f;
	public int leftLimit = -800;
	public int rightLimit = 180;

	public static scrollController sc;
	private bool scrolling;

	void Awake () {
		sc = this;
	}


	void Start () {
		int buttonLength = buttons.Length;
		distance = new float[buttonLength];

		float buttonLocalPosX = buttons [1].GetComponent<RectTransform> ().anchoredPosition.x;
		float buttonLocalPosX0 = buttons [0].GetComponent<RectTransform> ().anchoredPosition.x;
		// Spacing is taken from the first two buttons, so at least two are needed, and the same
		// spacing is used for every button.
		buttonDistance = (int)Mathf.Abs(buttonLocalPosX - buttonLocalPosX0);

		Vector2 panelPos = new Vector2(panelXPos, panel.anchoredPosition.y);
		panel.anchoredPosition = panelPos;

		scrolling = true;
	}


	void Update () {
		for(int i = 0; i < buttons.Length; i++){
			distance [i] = Mathf.Abs (center.transform.position.x - buttons [i].transform.position.x);
		}

		float minDistance = Mathf.Min (distance);

		for(int i = 0; i < buttons.Length; i++){
			// On a tie the last matching index wins.
			if(minDistance == distance[i]){
				minButtonNum = i;
			}
		}

		if(!scrolling){
			// The target x is index * -spacing + 100; for example, with spacing 200, button 2
			// gives 2 * -200 + 100 = -300.
			LerpToButton(minButtonNum * -buttonDistance + offset);
		}

		if(panel.anchoredPosition.x < leftLimit){
			Vector2 panelPos = new Vector2(leftLimit, panel.anchoredPosition.y);
			panel.anchoredPosition = panelPos;
		}
		if(panel.anchoredPosition.x > rightLimit){
			Vector2 panelPos = new Vector2(rightLimit, panel.anchoredPosition.y);
			panel.anchoredPosition = panelPos;
		}

	}


	void LerpToButton (int position) {
		float newX = Mathf.Lerp (panel.anchoredPosition.x, position, Time.deltaTime * lerpOffset);
		Vector2 newPosition = new Vector2 (newX, panel.anchoredPosition.y);
		panel.anchoredPosition = newPosition;
	}

	public void startDrag(){
		scrolling = true;
	}

	public void endDrag(){
		scrolling = false;
	}

	public void setToCenter(){
		Vector2 panelPos = new Vector2(panelXPos, panel.anchoredPosition.y);
		panel.anchoredPosition = panelPos;
	}
}
