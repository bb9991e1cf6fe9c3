using UnityEngine;

/// <summary>
/// Counts the level's 90 s down only while play has started, control is allowed and nothing is
/// paused. The remaining time sets the number of chickens awarded.
/// </summary>
public class TimeBar : MonoBehaviour
{
	public Transform timerBar;
	public Transform timerEndPoint;
	private Transform timerStartPos;

	private float t;
	public static float currentTime;
	public static float timeSinceLoad;
	public static float timeOffset;
	public static float errorPenalty = 5;

	public float initTime;
	//when true, the time bar stops
	public static bool pausing;
	public bool addTime;

	// Use this for initialization
	void Awake ()
	{
		initTime = 90;
		timeSinceLoad = 0;
		currentTime = initTime;
		timeOffset = 0;

		// Needs scene objects named TimeBar, timerEndPoint and timerStartPoint.
		timerBar = GameObject.Find("TimeBar").GetComponent<Transform>();
		timerEndPoint = GameObject.Find("timerEndPoint").GetComponent<Transform>();
		timerStartPos = GameObject.Find ("timerStartPoint").GetComponent<Transform>();
	}

	void Start(){
		addTime = true;
	}
	// Update is called once per frame
	void Update ()
	{
		if (GameManager.startNow && GameManager.canControl && !pausing) 
		{
			CalculateTime();
			addSeconds();
		}

	}

	public void addSeconds()
	{
		timeSinceLoad += Time.deltaTime;
	}

	public void CalculateTime()
	{
		//decrease the time bar 
		currentTime -= Time.deltaTime;

		//deadzone = add penalty + offset to remove penalty 
		if (timeOffset > 0) {
			currentTime -= errorPenalty;
			timeOffset = 0f;
		}

		// t runs from 1 down to 0. At 45 s left, t = 0.5 and the bar sits halfway between the
		// start and end points.
		t = currentTime / initTime;
		timerBar.localPosition = Vector3.Lerp (timerEndPoint.localPosition, timerStartPos.localPosition, t);


		//set chickens awarded by remaining time
		if (currentTime >= 75) {
			//Amount of chickens affects the way the chickens are animated 
			GameManager.jumlahAyam = 3;
		} else if (currentTime >= 50) {
			// 75 s or more left gives 3 chickens, 50–75 s gives 2, and below 50 s gives 1.
			GameManager.jumlahAyam = 2;
		} else if (currentTime < 50) {
			GameManager.jumlahAyam = 1;
		}

		//trigger gameover
		if (currentTime <= 0) {
			// Timeout overrides the count with 0, and clearing canControl stops further updates.
			GameManager.isGameOver = true;
			GameManager.canControl = false;
			GameManager.jumlahAyam = 0;
		}

	}

}
