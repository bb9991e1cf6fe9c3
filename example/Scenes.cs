/*
 * Builds each scene's objects in code, gives them the names, tags and positions the scripts look
 * for, and fills every script's public fields with those objects and with silent placeholder
 * clips. The start registers Splash, Menu and Game as the builders for the build indices and calls
 * Levels once before the first load, so the level objects are stored as resources. Make,
 * MakeButton, MakeRect and MakeCamera place each object by local position under an optional
 * parent. In Menu and Game the managers are wired last, after every object they point to exists.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The scenes as the engine would load them from the build settings, built plainly in code:
/// objects, tags, names and the scripts' public fields. Art is left out: sprites are names only and
/// clips are silent placeholders.</summary>
public static class Scenes {

	/// <summary>
	/// X positions of the per-season level panels in Menu; the array's length also sets how many
	/// seasons Levels builds, and Menu hands indices 0 to 5 to uiCamMover, so it needs at least six
	/// entries.
	/// </summary>
	static readonly float[] levelPanelSlots = { 27.72704f, 40.74386f, 54.04735f, 70.7f, 85.6f, 100.4f };

	/// <summary>Scene 0: the logos, while the splash animation fires its two events.</summary>
	public static void Splash() {
		// Unlike the menu camera, this one is tagged MainCamera.
		MakeCamera("Main Camera", 0f, 0f).tag = "MainCamera";
		MakeSoundManager();
		new GameObject("SplashScreenManager").AddComponent<SplashScreenManager>();
		// SplashAnimation sends its messages to this same object, so SplashAnimationEvents has to
		// sit here to receive PlaySound and ShowButtons.
		var animation = Make("SplashAnimation", null, 0f, 0f, 0f, "LOGOS");
		animation.AddComponent<SplashAnimationEvents>().eventSound = Clip("splashSound", 1f);
		animation.AddComponent<SplashAnimation>();
	}

	/// <summary>Scenes 1 and 3: main screen at x 0, options at x -20, credits at x -40, the season
	/// carousel at y 20, the chosen season's levels at y -30 and the dialog, seen by its own camera, at y 60.</summary>
	public static void Menu() {
		var camera = MakeCamera("Main Camera", 0f, 0f);
		// Made first under the camera so it is child 0, which SpritesManager.background reads;
		// adding a child before it would change that field. Local z 20 puts it at world z 10,
		// behind the menu items at z 0.
		Make("Background", camera.transform, 0f, 0f, 20f, "BG_TITLE");
		var loadingBg = Make("LoadingBg", camera.transform, 0f, 0f, 5f, "LOADING BG");
		var loadingIcon = Make("LoadingIcon", camera.transform, 0f, -3f, 4f, "LOADING");
		loadingBg.SetActive(false);
		loadingIcon.SetActive(false);

		// The startOf anchors have no sprite, share z -10 with the cameras, and are handed to
		// uiCamMover.
		var startOfMain = Make("startOfMain", null, 0f, 0f, -10f);
		Make("Title", null, 0f, 3f, 0f, "TITLE");
		MakeButton("PlayButton", null, 0f, 0.5f, 0f, "PLAY");
		MakeButton("OptionsButton", null, -3f, -2.5f, 0f, "OPTIONS");
		MakeButton("CreditsButton", null, 3f, -2.5f, 0f, "CREDITS");

		var startOfOptions = Make("startOfOptions", null, -20f, 0f, -10f);
		// Options and credits each get a backToMain button, and MakeButton tags by name, so both
		// carry the same tag.
		MakeButton("backToMain", null, -27f, 4f, 0f, "BACK");
		MakeButton("soundButton", null, -23f, 1f, 0f, "SOUND");
		MakeButton("volumeButton", null, -23f, -1f, 0f, "MUSIC");
		var soundSlider = Make("SoundSlider", null, -19f, 1f, -0.1f, "SLIDER");
		var musicSlider = Make("MusicSlider", null, -19f, -1f, -0.1f, "SLIDER");
		MakeButton("Facebook", null, -24f, -3.5f, 0f, "FACEBOOK");
		MakeButton("MoreGames", null, -20f, -3.5f, 0f, "MORE GAMES");
		MakeButton("Youtube", null, -16f, -3.5f, 0f, "PRIVACY POLICY");

		var startOfCredits = Make("startOfCredits", null, -40f, 0f, -10f);
		Make("CreditsText", null, -40f, 0f, 0f, "CREDITS TEXT");
		MakeButton("backToMain", null, -47f, 4f, 0f, "BACK");

		var startOfSeasonSelect = Make("startOfSeasonSelect", null, 0f, 20f, -10f);
		MakeButton("backToMainAnimated", null, -7f, 24f, 0f, "BACK");
		var canvas = new GameObject("SeasonCanvas", typeof(RectTransform));
		canvas.transform.localPosition = new Vector3(0f, 20f, 0f);
		// At this scale an 80 by 80 season button spans 6.8 world units, so the event system's hit
		// box reaches 3.4 units (0.085 × 80 × 0.5) each side of its center.
		canvas.transform.localScale = new Vector3(0.085f, 0.085f, 1f);
		var scrollRect = canvas.AddComponent<ScrollRect>();
		var panel = MakeRect("Panel", canvas.transform, 0f);
		var center = MakeRect("Center", canvas.transform, 0f);
		scrollRect.content = panel;
		// Assigned only at the end of Menu; the listeners capture the variable, not its current
		// null, so a click reaches the scrollerManager once it exists.
		scrollerManager scroller = null;
		var seasonButtons = new GameObject[MainMenuManager.totalSeasons];
		var thumbnails = new GameObject[MainMenuManager.totalSeasons];
		for (int i = 0; i < seasonButtons.Length; i++) {
			// Copied per iteration so each listener passes its own season; capturing i would give
			// every listener the loop's final value.
			int season = i + 1;
			// Buttons sit 100 units apart in the panel: season 1 at -100, season 2 at 0, season 3
			// at 100. The 00 format gives names like SeasonButton01.
			var rect = MakeRect("SeasonButton" + season.ToString("00"), panel, -100f + 100f * i);
			rect.sizeDelta = new Vector2(80f, 80f);
			rect.gameObject.AddComponent<Button>().onClick.AddListener(() => scroller.checkWhatToDo(season));
			rect.gameObject.AddComponent<Image>();
			seasonButtons[i] = rect.gameObject;
			thumbnails[i] = Make("SeasonThumb" + season.ToString("00"), rect, 0f, 0f, 0f, "SEASON " + season);
			var text = Make("SeasonAyam" + season.ToString("00"), rect, 0f, -50f, -0.1f);
			text.tag = "JumlahAyamText";
			text.AddComponent<tk2dTextMesh>();
		}

		var basePosition = Make("basePosition", null, 0f, -30f, -9.870996f);
		var chooseALevelTitle = Make("ChooseALevelTitle", null, 0f, -26f, 0f, "LEVEL title_1");
		MakeButton("backToSeason", null, -7f, -26f, 0f, "BACK");
		var levelPanels = new GameObject[levelPanelSlots.Length];
		for (int s = 1; s <= levelPanels.Length; s++) {
			// Panels hang from the root, so levelPanelSlots values and this y and z are world
			// coordinates.
			levelPanels[s - 1] = Make("Season" + s + "Levels", null, levelPanelSlots[s - 1], -7.733121f, -9.870996f);
			for (int i = 0; i < 10; i++) {
				MakeButton("S" + s + "L" + i, levelPanels[s - 1].transform, -6f + 3f * (i % 5), 1.5f - 3f * (i / 5), 9.870996f, (i % 2 == 0 ? "U" : "I") + "PIN Locked").tag = "season" + s;
			}
		}

		// Built disabled, so the tap and look commands, which use only enabled cameras, cannot
		// reach the dialog until it is enabled.
		var dialogCam = MakeCamera("DialogCamera", 0f, 60f);
		dialogCam.enabled = false;
		Make("DialogBox", null, 0f, 60f, 0.1f, "DIALOG");
		// Both texts share one spot and start hidden.
		var lockedText = Make("LockedText", null, 0f, 61f, 0f, "SEASON LOCKED");
		var oopsText = Make("OopsText", null, 0f, 61f, 0f, "OOPS");
		lockedText.SetActive(false);
		oopsText.SetActive(false);
		MakeButton("close", null, 5f, 63f, 0f, "CLOSE");
		var shopButton = MakeButton("Shop", null, 0f, 56.5f, 0f, "SHOP");

		MakeSoundManager();
		new GameObject("audioEffectsManager").AddComponent<audioEffectsManager>();
		new GameObject("seasonUnlocker").AddComponent<seasonUnlocker>();

		var options = new GameObject("optionsManager").AddComponent<optionsManager>();
		// Each slider starts on its on-place: the music slider and musicOnPlace both sit at (-19,
		// -1), the sound slider and soundOnPlace at (-19, 1), and the off-places lie 2 units
		// right. The unnumbered fields belong to music, the 2 fields to sound.
		options.UICam = camera;
		options.slider = musicSlider;
		options.slider2 = soundSlider;
		options.onPlace = Make("musicOnPlace", null, -19f, -1f, 0f);
		options.offPlace = Make("musicOffPlace", null, -17f, -1f, 0f);
		options.onPlace2 = Make("soundOnPlace", null, -19f, 1f, 0f);
		options.offPlace2 = Make("soundOffPlace", null, -17f, 1f, 0f);
		options.onMuteButtonSound = Clip("muteButton");
		options.socialButtonSound = Clip("socialButton");

		var mover = new GameObject("uiCamMover").AddComponent<uiCamMover>();
		mover.movingCam = camera;
		mover.scrollPanel = panel;
		mover.startOfMain = startOfMain;
		mover.startOfSeasonSelect = startOfSeasonSelect;
		mover.startOfOptions = startOfOptions;
		mover.startOfCredits = startOfCredits;
		mover.season1 = levelPanels[0];
		mover.season2 = levelPanels[1];
		mover.season3 = levelPanels[2];
		mover.season4 = levelPanels[3];
		mover.season5 = levelPanels[4];
		mover.season6 = levelPanels[5];

		var menu = new GameObject("MainMenuManager").AddComponent<MainMenuManager>();
		menu.SubCam = camera;
		menu.playButtonSound = Clip("playButton");
		menu.settingsButtonSound = Clip("settingsButton");
		menu.creditsButtonSound = Clip("creditsButton");
		menu.backButtonSound1 = Clip("backButton1");
		menu.backButtonSound2 = Clip("backButton2");

		var selector = new GameObject("LevelSelector").AddComponent<LevelSelector>();
		selector.movingCam = camera;
		selector.loadingBg = loadingBg;
		selector.loadingIcon = loadingIcon;
		selector.levelClickSound = Clip("levelClick");

		var sprites = new GameObject("SpritesManager").AddComponent<SpritesManager>();
		sprites.background = camera.transform.GetChild(0).gameObject;
		sprites.seasonsThumbnails = thumbnails;
		sprites.seasons = levelPanels;
		sprites.basePosition = basePosition;
		sprites.chooseALevelTitle = chooseALevelTitle;
		// Sized by MainMenuManager.totalSeasons like the season buttons and thumbnails, while the
		// level panels follow levelPanelSlots.
		sprites.totalAyamForSeason = new int[MainMenuManager.totalSeasons];

		var dialog = new GameObject("dialogCamManager").AddComponent<dialogCamManager>();
		dialog.dialogCam = dialogCam;
		dialog.oopsText = oopsText;
		dialog.lockedText = lockedText;
		dialog.shopButton = shopButton;
		dialog.closeButton = Clip("closeButton");

		var controller = new GameObject("scrollController").AddComponent<scrollController>();
		controller.panel = panel;
		controller.center = center;
		// One Button per season button, in seasonButtons order.
		controller.buttons = System.Array.ConvertAll(seasonButtons, b => b.GetComponent<Button>());

		scroller = new GameObject("scrollerManager").AddComponent<scrollerManager>();
		scroller.buttons = seasonButtons;
		scroller.centerToCompare = center.gameObject;
		// One distance slot per season button.
		scroller.distance = new float[seasonButtons.Length];
		scroller.scrollRect = scrollRect;
		scroller.seasonSelectButton = Clip("seasonSelect");
	}

	/// <summary>Scene 2: the chosen level, its HUD, the end screens, the pause menu and the ads.</summary>
	public static void Game() {
		var camera = MakeCamera("Main Camera", 0f, 0f);
		camera.tag = "MainCamera";
		camera.gameObject.AddComponent<PinchZoom>();
		MakeSoundManager();

		var numberIndic = new GameObject[GameManager.numOfDiff];
		var numbersText = new GameObject[GameManager.numOfDiff];
		var numberTicks = new GameObject[GameManager.numOfDiff];
		for (int i = 0; i < numberIndic.Length; i++) {
			// Indicators 2 units apart from x -4: indicator 1 at -4, indicator 3 at 0. Their
			// labels count from 1.
			numberIndic[i] = Make("Indicator" + (i + 1), null, -4f + 2f * i, 4.3f, -2f, "0");
			numbersText[i] = Make("IndicatorText" + (i + 1), numberIndic[i].transform, 0f, -0.4f, -0.1f);
			numbersText[i].AddComponent<tk2dTextMesh>().text = (i + 1).ToString();
			numberTicks[i] = Make("Tick" + (i + 1), numberIndic[i].transform, 0.5f, 0.3f, -0.2f, "TICK");
			numberTicks[i].SetActive(false);
		}
		MakeButton("Pause", null, 7.8f, 4.3f, -5f, "PAUSE");
		var seasonTitle = Make("SeasonTitle", null, 0f, 3.3f, -4f, "SEASON TITLE");
		var timeBarFrame = Make("TimeBarFrame", null, 0f, -4.5f, -2f, "TIMEBAR FRAME");
		// Start and end points lie 12 units apart under the frame, and the TimeBar begins at the
		// start point.
		Make("timerStartPoint", timeBarFrame.transform, -6f, 0f, 0f);
		Make("timerEndPoint", timeBarFrame.transform, 6f, 0f, 0f);
		Make("TimeBar", timeBarFrame.transform, -6f, 0f, -0.1f, "TIMEBAR");

		var overlay = Make("Overlay", null, 0f, 0f, -3f, "OVERLAY");
		var countDown = Make("CountDown", null, 0f, 0f, -4f);
		var countDownText = Make("CountDownText", countDown.transform, 0f, 0f, 0f, "Ready_1");
		var howToPlay = Make("HowToPlay", null, 0f, 0f, -6f, "HOW TO PLAY");
		var howToTick = MakeButton("HowToPlayTick", howToPlay.transform, 6f, -3.5f, 0f, "TICK");
		overlay.SetActive(false);
		countDown.SetActive(false);
		howToPlay.SetActive(false);

		var gameComplete = Make("GameComplete", null, 0f, 0f, -5f, "LEVEL COMPLETE");
		var ayams = new GameObject[3];
		var stars = new GameObject[3];
		for (int i = 0; i < ayams.Length; i++) {
			// The middle one sits higher, 1.5 against 1. The stars share each one's x and y but
			// hang from the root at z -5.5, so showing or hiding GameComplete leaves them as they
			// are.
			ayams[i] = Make("Ayam" + (i + 1), gameComplete.transform, -2f + 2f * i, i == 1 ? 1.5f : 1f, 0f, "AYAM");
			stars[i] = Make("Stars" + (i + 1), null, -2f + 2f * i, i == 1 ? 1.5f : 1f, -5.5f, "STARS");
			stars[i].SetActive(false);
		}
		// Menu and Replay recur under GameComplete, GameOver and PauseMenu with identical tags, so
		// a tag alone does not tell them apart.
		MakeButton("Menu", gameComplete.transform, -4.5f, -3f, 0f, "MENU");
		MakeButton("Replay", gameComplete.transform, -1.5f, -3f, 0f, "REPLAY");
		MakeButton("NextLevel", gameComplete.transform, 1.5f, -3f, 0f, "NEXT LEVEL");
		MakeButton("rewardedVideo", gameComplete.transform, 4.5f, -3f, 0f, "REWARDED VIDEO");
		var gameOver = Make("GameOver", null, 0f, 0f, -5f, "GAME OVER");
		MakeButton("Menu", gameOver.transform, -2f, -3f, 0f, "MENU");
		MakeButton("Replay", gameOver.transform, 2f, -3f, 0f, "REPLAY");

		var pausePos = Make("PausePos", null, 0f, 0f, -6f);
		var unpausePos = Make("UnpausePos", null, 0f, 30f, -6f);
		// The pause menu starts at the UnpausePos spot, y 30, while PausePos marks y 0.
		var pauseMenu = Make("PauseMenu", null, 0f, 30f, -6f, "PAUSED");
		MakeButton("Unpause", pauseMenu.transform, 7.8f, 4.3f, 0f, "UNPAUSE");
		MakeButton("Replay", pauseMenu.transform, -2f, -1.5f, 0f, "REPLAY");
		MakeButton("Menu", pauseMenu.transform, 2f, -1.5f, 0f, "MENU");
		var pauseScreenAdvert = Make("PauseAdvert", null, 0f, -4f, -6.5f, "ADVERT");
		var adPlaceholder = Make("AdPlaceholder", null, 0f, -4f, -6.6f, "AD PLACEHOLDER");
		pauseScreenAdvert.SetActive(false);
		adPlaceholder.SetActive(false);

		var dialogMenu = Make("DialogMenu", null, 0f, 0f, -7f);
		Make("DialogText", dialogMenu.transform, 0f, 1f, 0f, "SEASON LOCKED");
		MakeButton("Shop", dialogMenu.transform, 0f, -2f, 0f, "SHOP");
		var loadingBg = Make("LoadingBg", null, 0f, 0f, -8f, "LOADING BG");
		var loadingIcon = Make("LoadingIcon", null, 0f, -3f, -8.5f, "LOADING");
		loadingBg.SetActive(false);
		loadingIcon.SetActive(false);

		var manager = new GameObject("GameManager").AddComponent<GameManager>();
		manager.MaskCamera = camera;
		manager.numberIndic = numberIndic;
		manager.numbersText = numbersText;
		manager.numberTicks = numberTicks;
		manager.gameComplete = gameComplete;
		manager.Ayams = ayams;
		manager.ParticleStars = stars;
		manager.gameOver = gameOver;
		manager.countDown = countDown;
		manager.countDownText = countDownText;
		manager.overlay = overlay;
		manager.pausePos = pausePos;
		manager.unpausePos = unpausePos;
		manager.pauseMenu = pauseMenu;
		manager.pauseScreenAdvert = pauseScreenAdvert;
		manager.adPlaceholder = adPlaceholder;
		manager.dialogMenu = dialogMenu;
		manager.loadingBg = loadingBg;
		manager.loadingIcon = loadingIcon;
		manager.gameMusic1 = Clip("gameMusic1", 60f);
		manager.gameMusic2 = Clip("gameMusic2", 60f);
		manager.ready321Sound = Clip("ready321", 1.5f);
		manager.menuButtonSound = Clip("menuButton");
		manager.playButtonSound = Clip("playButton");
		manager.replayButtonSound = Clip("replayButton");
		manager.homeButtonSound = Clip("homeButton");
		manager.nextLevelSound = Clip("nextLevel");
		manager.chickenDingSound = Clip("chickenDing");
		manager.winSound1 = Clip("win1");
		manager.winSound2 = Clip("win2");
		manager.winSound3 = Clip("win3");
		manager.loseSound1 = Clip("lose1");
		manager.loseSound2 = Clip("lose2");
		manager.howToPlayScreen = howToPlay;
		// GameManager gets the tick button's collider, not its object.
		manager.howToTickButton = howToTick.GetComponent<Collider>();
		manager.seasonTitle = seasonTitle;

		new GameObject("Timer").AddComponent<TimeBar>();
		// AdMobs.Update reads gameManager.isBanner every frame, so this field must be set before
		// the first frame runs.
		new GameObject("AdMobs").AddComponent<AdMobs>().gameManager = manager;
	}

	/// <summary>The levels, ten a season, under Levels/SeasonN: a table over both pictures and the
	/// Trigger's ten spots, difference k being spots 2k-2 (left picture) and 2k-1 (right picture).
	/// Each picture has six places, left to right and top to bottom, and one of them holds no difference.</summary>
	public static void Levels() {
		// Four clips shared by every level's Difference.
		AudioClip correct1 = Clip("correct1"), correct2 = Clip("correct2"), wrong1 = Clip("wrong1"), wrong2 = Clip("wrong2");
		for (int s = 1; s <= levelPanelSlots.Length; s++) {
			for (int l = 0; l < 10; l++) {
				var level = new GameObject("S" + s + "L" + l);
				var difference = level.AddComponent<Difference>();
				difference.correctSound1 = correct1;
				difference.correctSound2 = correct2;
				difference.wrongSound1 = wrong1;
				difference.wrongSound2 = wrong2;
				difference.theTable = Make("Table", level.transform, 0f, 0f, 0f, "S" + s + "L" + l + " PICTURES");
				// The 16 by 7 box spans x -8 to 8 and y -3.5 to 3.5, covering every spot, whose
				// edges reach x ±6.6 and y ±2.1.
				difference.theTable.AddComponent<BoxCollider>().size = new Vector3(16f, 7f, 1f);
				var trigger = Make("Trigger", level.transform, 0f, 0f, 0f);
				trigger.tag = "Trigger";
				// k counts only kept places, so each level has differences 1 to 5. The skipped
				// place is (s + l) % 6: season 1 level 0 skips place 1, season 2 level 9 skips
				// place 5.
				for (int place = 0, k = 1; place < 6; place++) {
					if (place == (s + l) % 6) continue;
					// Left before Right makes difference k's spots the Trigger's children 2k-2 and
					// 2k-1.
					foreach (string side in new[] { "Left", "Right" }) {
						// Left picture centered at x -4, right at 4, columns 2 apart: place 2
						// gives Left at -4 - 2 + 4 = -2 and Right at 6. Places 0 to 2 form the top
						// row at y 1.5.
						var spot = Make(side + k, trigger.transform, (side == "Left" ? -4f : 4f) - 2f + 2f * (place % 3), place < 3 ? 1.5f : -1.5f, -0.1f);
						spot.AddComponent<BoxCollider>().size = new Vector3(1.2f, 1.2f, 1f);
						// The disabled renderer keeps the spots out of the look command, which
						// skips objects whose renderer is off.
						spot.AddComponent<Renderer>().enabled = false;
					}
					k++;
				}
				// Added in level order, 0 to 9, under one key per season.
				Resources.Add("Levels/Season" + s, level);
			}
		}
	}

	static GameObject Make(string name, Transform parent, float x, float y, float z, string sprite = null) {
		var go = new GameObject(name);
		// Parented before positioning, so the coordinates are relative to the parent; with no
		// parent they are world coordinates.
		go.transform.SetParent(parent);
		go.transform.localPosition = new Vector3(x, y, z);
		if (sprite != null) go.AddComponent<tk2dSprite>().SetSprite(sprite);
		return go;
	}

	/// <summary>A sprite with a collider, tagged with its own name.</summary>
	static GameObject MakeButton(string name, Transform parent, float x, float y, float z, string sprite) {
		var go = Make(name, parent, x, y, z, sprite);
		go.tag = name;
		// Every button gets the same 2 by 1 box, whatever its sprite.
		go.AddComponent<BoxCollider>().size = new Vector3(2f, 1f, 1f);
		return go;
	}

	static RectTransform MakeRect(string name, Transform parent, float x) {
		var go = new GameObject(name, typeof(RectTransform));
		go.transform.SetParent(parent);
		var rect = (RectTransform)go.transform;
		// Only x is given; each rect sits at y 0 in its parent.
		rect.anchoredPosition = new Vector2(x, 0f);
		return rect;
	}

	static Camera MakeCamera(string name, float x, float y) {
		// Every camera sits at z -10.
		return Make(name, null, x, y, -10f).AddComponent<Camera>();
	}

	static void MakeSoundManager() {
		var go = new GameObject("SoundManager");
		var sound = go.AddComponent<SoundManager>();
		// Two AudioSources on one object: the first added becomes efxSource, the second
		// musicSource.
		sound.efxSource = go.AddComponent<AudioSource>();
		sound.musicSource = go.AddComponent<AudioSource>();
	}

	static AudioClip Clip(string name, float seconds = 0.3f) {
		// Mono at 44100 Hz with no data written, so it stays silent; the default 0.3 s gives 13230
		// samples and 60 s gives 2646000.
		return AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false);
	}
}

/// <summary>The splash animation: the engine would fire its two events from the animation clip.</summary>
public class SplashAnimation : MonoBehaviour {

	void Start() {
		StartCoroutine(Play());
	}

	/// <summary>
	/// The first message goes out 0.5 s after Start and the second 1.5 s later, 2 s in; SendMessage
	/// reaches the components on this object.
	/// </summary>
	IEnumerator Play() {
		yield return new WaitForSeconds(0.5f);
		gameObject.SendMessage("PlaySound");
		yield return new WaitForSeconds(1.5f);
		gameObject.SendMessage("ShowButtons");
	}
}
