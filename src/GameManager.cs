using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

/// <summary>
/// Runs one level: loads the season's level prefabs, plays the countdown, counts found differences
/// and shows the win or lose screen. The static fields are shared with TimeBar, which reads
/// startNow and canControl and sets isGameOver and jumlahAyam.
/// </summary>
public class GameManager : MonoBehaviour
{
	private GameObject[] pool; 
	private GameObject level;
	public static int numOfDiff = 5; 

	public Camera MaskCamera;
	public GameObject[] numberIndic;
	public GameObject[] numbersText;
	public GameObject[] numberTicks;
	public static int curFound;
	public static int initNum;
	public static bool differ1found;
	public static bool differ2found;
	public static bool differ3found;
	public static bool differ4found;
	public static bool differ5found;
	public static bool isGameWon;
	public static bool isGameOver;
	public static bool canControl;

	public GameObject gameComplete;
	public GameObject[] Ayams;
	public GameObject[] ParticleStars;
	public GameObject gameOver;


	private int doThisOnce;
	private int loadOnce;
	private int chickenAnimOnce;
	private bool winMenuShowing;
	public float timer;
	public bool stopTimer;
	private int chickenAudioOnce;

	//controls the jump of chickens
	public static int jumlahAyam;
	public static bool startNow;

	public GameObject countDown;
	public GameObject countDownText;

	public GameObject overlay;

	public GameObject pausePos;
	public GameObject unpausePos;
	public GameObject pauseMenu;
	public GameObject pauseScreenAdvert;
	public GameObject adPlaceholder;
	public bool openPauseMenu;
	private bool waitForPauseSound;

	public GameObject dialogMenu;
	public GameObject loadingBg;
	public GameObject loadingIcon;

	private bool soundPlayed;
	public AudioClip gameMusic1;
	public AudioClip gameMusic2;
	public AudioClip ready321Sound;
	public AudioClip menuButtonSound;
	public AudioClip playButtonSound;
	public AudioClip replayButtonSound;
	public AudioClip homeButtonSound;
	public AudioClip nextLevelSound;
	public AudioClip chickenDingSound;
	public AudioClip winSound1;
	public AudioClip winSound2;
	public AudioClip winSound3;
	public AudioClip loseSound1;
	public AudioClip loseSound2;

	public bool closeHowToPlay;
	public GameObject howToPlayScreen;
	public Collider howToTickButton;
	public GameObject seasonTitle;

	public bool isBanner;
	public bool isStartNow;
	public static bool showRewardedAds;

	public PinchZoom pinch_instance;

	// Use this for initialization
	void Awake ()
	{
		// Needs an object tagged MainCamera with a PinchZoom. While startedPinch is set, taps are
		// not treated as presses.
		pinch_instance = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<PinchZoom>();

		// play music
		SoundManager.instance.RandomiseMusic(gameMusic1,gameMusic2);

		//load the levels first 
		loadPool(LevelSelector.season);
		// after loading levels instantiate level variable
		Quaternion quat = Quaternion.identity; // create identify Quataernion
		quat.eulerAngles = new Vector3 (0f,0f,0f); // set the euler angles to match 
		// LevelSelector.level indexes the prefabs loaded for LevelSelector.season, so it must be
		// below pool.Length or this throws.
		level = Instantiate(pool[LevelSelector.level],new Vector3(0,-0.09f,-1),quat); // set the level instantiation


		// Season 1 level 0 shows the how-to-play screen first, and its coroutine starts the
		// countdown after the tick is pressed. Every other level goes straight to the countdown.
		if(LevelSelector.season == 1 && LevelSelector.level == 0){
			//TimeBar
			TimeBar.pausing = true;
			//Start how to play screen
			howToPlayScreen.SetActive(true);
			StartCoroutine(HowToPlayScreen());

			seasonTitle.SetActive (false);
		} else {
			closeHowToPlay = true;
			//TimeBar
			TimeBar.pausing = true;
			//Start count down
			StartCoroutine(StartCountDown());
		}

		// disable gameobject
		level.SetActive (false);

		//initial existing number of difference
		initNum = numOfDiff;

		//set current found 
		curFound = 0;


		//set the button based one options of sound 
		if (optionsManager.soundMute == "true") 
		{
			// The mute options are stored as the strings "true" and "false". Any other value
			// leaves the button state as it is.
			SoundManager.instance.MuteSfx ("soundPause");
		} 
		else if (optionsManager.soundMute == "false") 
		{
			SoundManager.instance.MuteSfx ("soundPlay");
		}

		//set the button based on options of music 
		if (optionsManager.musicMute == "true") 
		{
			SoundManager.instance.MuteSfx ("musicPause");
		} 
		else if (optionsManager.musicMute == "false") 
		{
			SoundManager.instance.MuteSfx ("musicPlay");
		} 

		//used for do this only function 
		doThisOnce = 0;
		// loadOnce makes Update activate the level only once, and doThisOnce makes the result be
		// saved only once.
		loadOnce = 0;

		//start now is false 
		startNow = false;

		//initialize menus and the alpha
		SetActiveResursively.SetActiveRecursively (gameComplete, false);
		SetActiveResursively.SetActiveRecursively (gameOver, false);
		SetActiveResursively.SetActiveRecursively(dialogMenu,false);
		// The pause menu starts parked at unpausePos, and pause() slides it toward pausePos.
		pauseMenu.transform.position = unpausePos.transform.position;

		openPauseMenu = false ; 
		chickenAnimOnce = 0;
		winMenuShowing = false;

		timer = 0;

		//prevent stopping twice 
		stopTimer = false;

		//play chicken sound once 
		chickenAudioOnce = 0;

		showRewardedAds = false; 
	}

	/// <summary>
	/// These flags are static and survive scene loads, so each level must clear them before its
	/// first Update.
	/// </summary>
	void Start(){
		soundPlayed = false;
		// at start of level, all difference found boolean are set to false
		differ1found = false;
		differ2found = false;
		differ3found = false;
		differ4found = false;
		differ5found = false;

		isGameWon = false;
		isGameOver = false;
		canControl = true;
	}
	// Update is called once per frame
	void Update ()
	{
		//when startNow is true, then load the level only once ( Prevent multiple instantiation )
		if (loadOnce < 1 && startNow)
		{
			// The level stays inactive until the countdown sets startNow.
			SetActiveResursively.SetActiveRecursively(level,true);
			loadOnce++;
		}

		if (startNow) {
			
			//check whether the game is won or lost
			if (!isGameWon || !isGameOver) {
				checkGameOver();
			}

			getInput();


			// find out how many difference left and set the Difflans 
			DifferenceLeft();
			if (openPauseMenu)
			{
				
				pause();
			}
		}


	}

	public void loadPool(int season)
	{
		// Loads every prefab under Resources/Levels/Season<n>. pool.Length is also the level count
		// that NextLevel uses.
		pool = Resources.LoadAll<GameObject>("Levels/Season"+season);  
	}

	//this function is called when the game is either won or lost 
	public void checkGameOver()
	{
		//run timer until it is stopped
		if (!stopTimer)
		{
			// The timer runs at a tenth of real time, so 1 s adds 0.1. This puts showWin's 0.1,
			// 0.2 and 0.3 steps at about 1, 2 and 3 seconds after the game ends.
			timer += 0.1f * Time.deltaTime;
			
		}
		// for when game is won 
		if (isGameWon) 
		{
			isBanner = true;

			//if game is not won more than once 
			if (doThisOnce < 1) 
			{
				
				// This runs once per win: it unlocks the next level, then records this level's
				// chicken count.
				addToPlayerPrefs();
				addScore();
				doThisOnce++;
			}

			showWin();
		}
		//when game is lost 
		else if (isGameOver) 
		{
			if (doThisOnce < 1) 
			{
				//save score if the level has no record yet
				if(!PlayerPrefs.HasKey("jumlahAyamS" + LevelSelector.season + 'L' + LevelSelector.level ) )
				{
					// On a loss the count is written only when no record exists, so the 0 that
					// TimeBar sets on timeout never overwrites an earlier score.
					PlayerPrefs.SetInt("jumlahAyamS" + LevelSelector.season + 'L' + LevelSelector.level , jumlahAyam);
				}
				showLose ();
				doThisOnce++;
			}
		} 
		else 
		{
			// While play continues the timer is held at 0, so it only measures time since the win
			// or loss.
			timer = 0.0f;
		}
	}

	public void getInput()
	{
		//if dialog menu pop up then disable gamewon or gameover menu 
		if (dialogMenu.activeInHierarchy) 
		{
			SetActiveResursively.SetActiveRecursively (gameComplete, false);
			SetActiveResursively.SetActiveRecursively (gameOver, false);
		}

		//if any gui is pressed
		if (Input.GetMouseButtonDown (0))
		{
			// release a ray on which part is tapped 
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;


			if(!pinch_instance.startedPinch)
			{
				// Only colliders within 100 units of the camera respond.
				if (Physics.Raycast (ray, out hit, 100))
				{
					//when the dialog menu active
					if (dialogMenu.activeInHierarchy) 
					{
						//when shop is pressed 
						if (hit.collider.tag == "Shop") 
						{
							StartCoroutine(PlaySoundBeforeLoadScene(homeButtonSound,3));
							Debug.Log("Open Shop");
						}
					} else if (gameComplete.activeInHierarchy || gameOver.activeInHierarchy && !dialogMenu.activeInHierarchy) 
					{
						//press home menu 
						if (hit.collider.tag == "Menu") 
						{
							Resources.UnloadUnusedAssets();
							// Disabling the collider stops a second tap from starting another
							// scene load while the sound plays.
							hit.collider.enabled = false;
							isBanner = true;

							loadingIcon.SetActive(true);
							loadingBg.SetActive(true);

							StartCoroutine(PlaySoundBeforeLoadScene(homeButtonSound,3));
						} else if (hit.collider.tag == "Replay") {
						//press replay menu 
							hit.collider.enabled = false;
							isBanner = true;
							Resources.UnloadUnusedAssets();

							StartCoroutine(PlaySoundBeforeLoadScene(replayButtonSound,2));

						} else if (hit.collider.tag == "rewardedVideo") { // show rewarded videos 
							hit.collider.enabled = false;
							isBanner = true;
							Resources.UnloadUnusedAssets();

							// This only raises the static showRewardedAds flag; no ad is shown
							// from this class.
							showRewardedAds = true; 
							Debug.Log("Show rewarded Videos");
						}
						//on next level button 
						else if (hit.collider.tag == "NextLevel") 
						{
							hit.collider.enabled = false;
							Resources.UnloadUnusedAssets();
							NextLevel ();
						}

						//on pause menu button 
					}else
						if (hit.collider.tag == "Pause") 
					{
						// Update calls pause() every frame while openPauseMenu is set, and
						// waitForPauseSound makes the menu sound play just once.
						openPauseMenu = true;
						waitForPauseSound = true;
					}
				}
			}
		}
	}


	//this function is called to determine how many differences are left 
	public void DifferenceLeft(){
		// if not gameover and gamewon 
		if (!isGameOver || !isGameWon) 
		{

			// Only one found flag is consumed per frame, so two differences found in the same
			// frame are counted over two frames.
			if (differ1found) 
			{
				curFound++;
				differ1found = false;
			} 
			else if (differ2found) 
			{
				curFound++;
				differ2found = false;
			} 
			else if (differ3found) 
			{
				curFound++;
				differ3found = false;
			} 
			else if (differ4found) 
			{
				curFound++;
				differ4found = false;
			} 
			else if (differ5found) 
			{
				curFound++;
				differ5found = false;
				seasonTitle.SetActive (false);
			}

		//remove number indicator and highlight 
			switch (curFound) 
			{
			// Indicators fill from the end: the first find marks index 4 and the fifth marks index
			// 0. numberIndic, numbersText and numberTicks each need at least five entries.
			case 1:
				numberIndic[4].GetComponent<tk2dSprite> ().SetSprite ("1");
				numbersText[4].GetComponent<tk2dTextMesh> ().color = new Color (0.129410f, 0.27059f, 0.37647f);
				numberTicks [4].SetActive (true);
				break;
			case 2:
				numberIndic[3].GetComponent<tk2dSprite> ().SetSprite ("1");
				numbersText[3].GetComponent<tk2dTextMesh> ().color = new Color (0.129410f, 0.27059f, 0.37647f);
				numberTicks [3].SetActive (true);
				break;
			case 3:
				numberIndic[2].GetComponent<tk2dSprite> ().SetSprite ("1");
				numbersText[2].GetComponent<tk2dTextMesh> ().color = new Color (0.129410f, 0.27059f, 0.37647f);
				numberTicks [2].SetActive (true);
				break;
			case 4:
				numberIndic[1].GetComponent<tk2dSprite> ().SetSprite ("1");
				numbersText[1].GetComponent<tk2dTextMesh> ().color = new Color (0.129410f, 0.27059f, 0.37647f);
				numberTicks [1].SetActive (true);
				break;
			case 5:
				numberIndic[0].GetComponent<tk2dSprite> ().SetSprite ("1");
				numbersText[0].GetComponent<tk2dTextMesh> ().color = new Color (0.129410f, 0.27059f, 0.37647f);
				numberTicks [0].SetActive (true);
				break;
			}

			//trigger gamewon 
			if (curFound == initNum) 
			{
				// The game is won when curFound reaches initNum (numOfDiff, 5). Clearing
				// canControl also stops TimeBar.
				isGameWon = true;
				canControl = false;
			}
		}
	}

	/// <summary>
	/// Polls for a tap every frame until closeHowToPlay is set. The countdown starts only after the
	/// button sound has finished.
	/// </summary>
	public IEnumerator HowToPlayScreen() {
		while (!closeHowToPlay) {
		//await input for tick button 
			if (Input.GetMouseButtonDown (0)) 
			{
				// release a ray on which part is tapped 
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				RaycastHit hit;


				// Raycasts against the tick collider only, so taps elsewhere are ignored.
				if (howToTickButton.Raycast (ray, out hit, 100)) {
					//close how to play
					closeHowToPlay = true;

					//play audio
					SoundManager.instance.PlaySingle(replayButtonSound);
					yield return new WaitForSeconds (replayButtonSound.length);

					//hide how to play screen
					howToPlayScreen.SetActive(false);

					//start count down + season title
					StartCoroutine(StartCountDown());
					seasonTitle.SetActive (true);
				}
			}
			yield return null;
		}
	}

	/// <summary>
	/// Ready, 3, 2, 1 and Go take 1.5 + 4 × 1 = 5.5 s. Only after that does startNow let play,
	/// input and the time bar begin.
	/// </summary>
	public IEnumerator StartCountDown()
	{
		// start count down 
		TimeBar.pausing = false;
		countDown.SetActive (true);

		//show overlay
		overlay.SetActive(true);

		//start the count down 
		countDownText.GetComponent<tk2dSprite>().SetSprite ("Ready_1");
		SoundManager.instance.PlaySingle(ready321Sound);

		yield return new WaitForSeconds(1.5f);
		countDownText.GetComponent<tk2dSprite>().SetSprite ("3_1");


		yield return new WaitForSeconds(1f);
		countDownText.GetComponent<tk2dSprite>().SetSprite ("2_1");


		yield return new WaitForSeconds(1f);
		countDownText.GetComponent<tk2dSprite>().SetSprite ("1_1");

		yield return new WaitForSeconds(1f);
		countDownText.GetComponent<tk2dSprite>().SetSprite ("Go_1");


		yield return new WaitForSeconds(1f);
		countDownText.SetActive (false);
		//remove overlay and start timer 
		overlay.SetActive (false);

		// start the game 
		startNow = true;
		isStartNow = true;

	}

	/// <summary>
	/// Unlocks the next level of this season and gives it a score of 0. For season 1 at level index
	/// 2 the keys are unlockedLevelS1L3 and jumlahAyamS1L3.
	/// </summary>
	public void addToPlayerPrefs()
	{
		//if next level has never been unlocked, add this level to playerPrefs (unlockedLevel)
		if (!PlayerPrefs.HasKey ("unlockedLevelS" + LevelSelector.season + 'L' + (LevelSelector.level +1) ) ) 
		{
			PlayerPrefs.SetString ("unlockedLevelS" + LevelSelector.season + 'L' + (LevelSelector.level +1 ) , "S" + LevelSelector.season + 'L' + ( (LevelSelector.level + 1) ));
			//score
			PlayerPrefs.SetInt ("jumlahAyamS" + LevelSelector.season + 'L' + (LevelSelector.level + 1 ) , 0 );

		} 
		//if next level has been unlocked, but has no score yet
		else if ( PlayerPrefs.HasKey ("unlockedLevelS" + LevelSelector.season + 'L' + ( (LevelSelector.level+1) ) ) && 
			!PlayerPrefs.HasKey("jumlahAyamS" + LevelSelector.season + 'L' + (LevelSelector.level+1) )   ) {

			//score
			PlayerPrefs.SetInt ("jumlahAyamS" + LevelSelector.season + 'L' + (LevelSelector.level+1), 0 );
		}
	}

	/// <summary>
	/// Keeps the best chicken count for this level; an equal count rewrites the same value.
	/// </summary>
	public void addScore()
	{
		//check if player has played the level before
		if(PlayerPrefs.HasKey("jumlahAyamS" + LevelSelector.season + 'L' + LevelSelector.level  ) )
		{
			//only adds to record if new record is higher than the previous record 
			if (PlayerPrefs.GetInt("jumlahAyamS" + LevelSelector.season + 'L' + LevelSelector.level ) <= jumlahAyam )
			{
				PlayerPrefs.SetInt("jumlahAyamS" + LevelSelector.season + 'L' + LevelSelector.level , jumlahAyam);
			}
		} 
		else 
		{
			//if player has never played the level before, add record 
			PlayerPrefs.SetInt("jumlahAyamS" + LevelSelector.season + 'L' + LevelSelector.level , jumlahAyam);
		}
	}

	/// <summary>
	/// Called every frame after a win. Chickens and stars appear as timer passes 0.1, 0.2 and 0.3,
	/// and chickenAudioOnce makes each step's sound play once.
	/// </summary>
	public void showWin()
	{	
		//ayam award system , the less time passed when finished , the more chickens you get 
		if (chickenAnimOnce < 1) {
			overlay.SetActive (true);
			SetActiveResursively.SetActiveRecursively (gameComplete, true);

			// hide all chickens 
			for (int i=0;i<Ayams.Length;i++){
				Ayams [i].SetActive (false);
			}
			doThisOnce++;
		}


		// jumlahAyam is 3, 2 or 1 from TimeBar's remaining time, or 0 on timeout. Ayams and
		// ParticleStars need at least three entries, and ParticleStars must be at least as long as
		// Ayams.
		switch (jumlahAyam) {
		case 0:

			for (int i = 0; i < Ayams.Length; i++) {
				Ayams [i].SetActive (false);
				ParticleStars [i].SetActive (false);
			}

			break;
		case 1:
			if (timer > 0.1f && timer < 0.2f) {
				Ayams [0].SetActive (true);
				//show stars
				if (chickenAudioOnce < 1) {
					ParticleStars [0].SetActive (true);
					SoundManager.instance.PlaySingle (chickenDingSound);
					SoundManager.instance.PlaySingle (winSound1);
					chickenAudioOnce++;
				}
				// Stopping the timer inside the 0.1–0.2 window keeps later frames in this branch.
				stopTimer = true;
			}

			Ayams [1].SetActive (false);
			Ayams [2].SetActive (false);

			break;
		case 2:

			if (timer > 0.1f && timer < 0.2f) {
				Ayams [0].SetActive (true);
				//show stars
				if (chickenAudioOnce < 1) {
					ParticleStars [0].SetActive (true);
					SoundManager.instance.PlaySingle (chickenDingSound);
					chickenAudioOnce++;
				}
			}
			if (timer > 0.2f) {

				Ayams [0].SetActive (true);
				Ayams [1].SetActive (true);

				// With two chickens the timer stops after 0.2, so the 0.1–0.2 branch is not
				// entered again.
				stopTimer = true;
				//show stars
				if (chickenAudioOnce < 2 ) {
					ParticleStars [1].SetActive (true);
					SoundManager.instance.PlaySingle (winSound2);
					chickenAudioOnce++;
				}
			}

			Ayams [2].SetActive (false);

			break;
		case 3:
			if (timer > 0.1f && timer < 0.2f) {
				Ayams [0].SetActive (true);
				//show stars
				if (chickenAudioOnce < 1) {
					ParticleStars [0].SetActive (true);
					SoundManager.instance.PlaySingle (chickenDingSound);
					chickenAudioOnce++;
				}
			}
			if (timer > 0.2f && timer < 0.3f) {
				Ayams [0].SetActive (true);
				Ayams [1].SetActive (true);

				//show stars
				if (chickenAudioOnce < 2) {
					ParticleStars [1].SetActive (true);
					SoundManager.instance.PlaySingle (chickenDingSound);
					chickenAudioOnce++;
				}
			}
			if (timer > 0.3f) {
				Ayams [0].SetActive (true);
				Ayams [1].SetActive (true);
				Ayams [2].SetActive (true);

				//show stars
				if (chickenAudioOnce < 3) {
					ParticleStars [2].SetActive (true);
					SoundManager.instance.PlaySingle (winSound3);
					chickenAudioOnce++;
				}
				
				stopTimer = true;
			}
			break;
		}
	}

	public void showLose()
	{
		// This runs once per loss, because checkGameOver guards the call with doThisOnce.
		SoundManager.instance.RandomiseSfx (loseSound1, loseSound2);
		overlay.SetActive (true);
		SetActiveResursively.SetActiveRecursively(gameOver,true);
	}

	/// <summary>
	/// Runs every frame while the pause menu is open. The Lerp closes deltaTime × 15 of the
	/// remaining gap each frame, about a quarter at 60 fps, so the menu eases in.
	/// </summary>
	public void pause()
	{
		
		//can control false whens game is paused 
		canControl = false;

		dialogMenu.SetActive(true);
		// change to sound based on chosen button
		if (waitForPauseSound) 
		{
			SoundManager.instance.PlaySingle (menuButtonSound);
			SoundManager.instance.MuteSfx ("musicPause");
			waitForPauseSound = false;
		}


		//pause the game
		TimeBar.pausing = true;



		//move in the pause menu 
		pauseMenu.transform.position = Vector3.Lerp(pauseMenu.transform.position, pausePos.transform.position, Time.deltaTime * 15);

		//show overlay
		overlay.SetActive(true);


		pauseScreenAdvert.SetActive (true);
		adPlaceholder.SetActive (true);

		//if menu is pressed
		if (Input.GetMouseButtonDown (0))
		{
			// release a ray on which part is tapped 
			Ray ray = MaskCamera.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast (ray, out hit, 100))
			{
				if (hit.collider.tag == "Unpause")
				{
					if (optionsManager.soundMute == "false") {
						SoundManager.instance.PlaySingle(playButtonSound);
					}
					unpause();
				} else if (hit.collider.tag == "Replay") {
					Resources.UnloadUnusedAssets();
					isBanner = true;

					StartCoroutine(PlaySoundBeforeLoadScene(replayButtonSound,2));

				} else if (hit.collider.tag == "Menu") {
					Resources.UnloadUnusedAssets();
					isBanner = true;

					loadingIcon.SetActive(true);
					loadingBg.SetActive(true);

					StartCoroutine(PlaySoundBeforeLoadScene(homeButtonSound,3));

				}
			}
		}

	}

	//this function is called when unpause button is pressed 
	public void unpause()
	{
		// Undoes pause(). Clearing openPauseMenu at the end stops Update from calling pause()
		// again.
		canControl = true;
		dialogMenu.SetActive (false);
		TimeBar.pausing = false;
		pauseMenu.transform.position = unpausePos.transform.position;

		if (overlay.activeInHierarchy) 
		{
			overlay.SetActive (false);
		}
			
		pauseScreenAdvert.SetActive (false);
		adPlaceholder.SetActive (false);

		//reset musics if enabled 
		if (optionsManager.musicMute == "false") 
		{
			SoundManager.instance.MuteSfx ("musicPlay");
		}
		openPauseMenu = false;

	}

	//being call when next level button is pressed 
	public void NextLevel()
	{
		// if more levels left 
		if (LevelSelector.level < pool.Length) 
		{
			// level can reach pool.Length here, and the next check turns that into level 0 of the
			// next season. For example, with 10 levels, index 9 becomes season + 1, level 0.
			LevelSelector.level++;
		}

		//more levels not left 
		if (LevelSelector.level >= pool.Length) 
		{

			// open next season 
			LevelSelector.season++;
			LevelSelector.level = 0;

		} 

		//if next season has been unlocked 
		if(PlayerPrefs.HasKey("unlockedSeason" + LevelSelector.season))
		{
			//play sound 
			StartCoroutine(PlaySoundBeforeLoadScene(nextLevelSound,2));
		}
		else 
		{
			// A locked season shows the dialog instead of loading a scene; its Shop button is
			// handled in getInput.
			SetActiveResursively.SetActiveRecursively(dialogMenu,true);
		}


	}

	/// <summary>
	/// Waits for the whole clip so the button sound is not cut off by the scene change. sceneNum is
	/// a build index.
	/// </summary>
	public IEnumerator PlaySoundBeforeLoadScene(AudioClip clip,int sceneNum)
	{
		//play sound effect from audioClip 
		SoundManager.instance.PlaySingle(clip);

		//wait for clip length
		yield return new WaitForSeconds (clip.length);

		//load specific scene
		SceneManager.LoadScene(sceneNum);
	}

}
