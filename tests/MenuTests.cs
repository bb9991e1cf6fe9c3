/*
 * Drives the splash and menu scenes through Play: the splash loads the menu, scene 1, about three
 * seconds in, and taps then move the menu camera between title, options, credits, season and level
 * screens. The tests check what a first start writes to PlayerPrefs and what it leaves alone, how
 * saved scores show on season and level sprites, how locked levels and seasons open dialogs, and
 * that mute settings come back when a second Play starts from the first's prefs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests {

	[Fact]
	public void SplashPlaysItsSoundThenLoadsTheMenuASecondAfterItsButtons() {
		using var play = new Play();
		string splash = play.Do("wait 2.9");
		Assert.Contains("sound: splashSound", splash);
		Assert.DoesNotContain("scene 1", splash);
		// The menu loads between 2.9 and 3.1 seconds, which is why the other tests wait 3.1.
		Assert.Contains("scene 1 loaded", play.Do("wait 0.2"));
		Assert.Equal("TITLE", Play.Sprite("Title"));
	}

	[Fact]
	public void FirstStartUnlocksSixSeasonsAndEachSeasonsFirstLevel() {
		using var play = new Play();
		play.Do("wait 3.1");
		for (int s = 1; s <= 10; s++) {
			// First start writes unlockedSeason keys for seasons 1 to 6 only, but the first
			// level's key and a 0 score for all ten seasons; S1L1 stays locked.
			Assert.Equal(s <= 6, PlayerPrefs.HasKey("unlockedSeason" + s));
			Assert.True(PlayerPrefs.HasKey("unlockedLevelS" + s + "L0"));
		}
		Assert.Equal(0, PlayerPrefs.GetInt("jumlahAyamS6L0"));
		Assert.False(PlayerPrefs.HasKey("unlockedLevelS1L1"));
	}

	[Fact]
	public void SavedProgressIsNeverOverwritten() {
		using var play = new Play(null, "jumlahAyamS1L0", 3, "unlockedSeason8", "Season8", "unlockedLevelS1L1", "S1L1", "jumlahAyamS1L1", 2);
		play.Do("wait 3.1");
		Assert.Equal(3, PlayerPrefs.GetInt("jumlahAyamS1L0"));
		Assert.Equal(2, PlayerPrefs.GetInt("jumlahAyamS1L1"));
		// Seeded season 8 shows its thumbnail unlocked, and season 1's total is 3 + 2 = 5 of a
		// possible 30.
		Assert.Equal("SEASON 8", Play.Sprite("SeasonThumb08"));
		Assert.Equal("5 / 30", Play.Find("SeasonAyam01").GetComponent<tk2dTextMesh>().text);
	}

	[Fact]
	public void MenuButtonsMoveTheCameraToEachScreen() {
		using var play = new Play();
		play.Do("wait 3.1", "tap OptionsButton");
		var camera = Play.Find("Main Camera").transform;
		// The camera goes to x = -20 for options, -40 for credits, y = 20 for seasons and -30 for
		// season 4's levels, and back to 0 for the title.
		Assert.Equal(-20f, camera.position.x);
		play.Do("tap backToMain", "tap CreditsButton");
		Assert.Equal(-40f, camera.position.x);
		play.Do("tap backToMain", "tap PlayButton", "wait 2");
		Assert.Equal(20f, camera.position.y, 1);
		Assert.Equal("BG_LEVEL", Play.Sprite("Background"));
		play.Do("drag -50", "tap SeasonButton04", "wait 2");
		Assert.Equal(-30f, camera.position.y, 1);
		play.Do("tap backToSeason", "wait 2");
		Assert.Equal(20f, camera.position.y, 1);
		Assert.False(uiCamMover.season4IsActive);
		play.Do("drag 300", "tap backToMainAnimated", "wait 2");
		Assert.Equal(0f, camera.position.y, 1);
		// After the return the carousel panel sits at -100 and the title background is back;
		// Escape on the title then quits.
		Assert.Equal(-100f, ((RectTransform)Play.Find("Panel").transform).anchoredPosition.x, 0);
		Assert.Equal("BG_TITLE", Play.Sprite("Background"));
		Assert.Contains("quit", play.Do("key Escape"));
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void SoundAndMusicTogglesMuteAreSavedAndComeBackAtTheNextStart() {
		// second starts from first's prefs, as a restart would; a slider at -17 means muted and at
		// -19 unmuted.
		var first = new Play();
		first.Do("wait 3.1", "tap OptionsButton", "tap soundButton", "tap volumeButton");
		Assert.Equal(-17f, Play.Find("SoundSlider").transform.position.x);
		Assert.Equal(-17f, Play.Find("MusicSlider").transform.position.x);
		Assert.True(SoundManager.instance.efxSource.mute);
		Assert.True(SoundManager.instance.musicSource.mute);
		// With sound muted, the social button plays no sound.
		Assert.DoesNotContain("sound:", first.Do("tap Facebook"));

		using var second = new Play(first.prefs);
		second.Do("wait 3.1");
		Assert.Equal(-17f, Play.Find("SoundSlider").transform.position.x);
		Assert.Equal(-17f, Play.Find("MusicSlider").transform.position.x);
		second.Do("tap OptionsButton", "tap soundButton");
		Assert.Equal(-19f, Play.Find("SoundSlider").transform.position.x);
		Assert.Equal("false", PlayerPrefs.GetString("soundMute"));
	}

	[Fact]
	public void SocialButtonsOpenTheirAddressesAfterTheButtonSound() {
		using var play = new Play();
		play.Do("wait 3.1", "tap OptionsButton");
		string facebook = play.Do("tap Facebook");
		// The address opens only after the 0.3-second wait that follows the button sound.
		Assert.Contains("sound: socialButton", facebook);
		Assert.DoesNotContain("open", facebook);
		Assert.Contains("open https://www.facebook.com/examplestudio", play.Do("wait 0.3"));
		play.Do("tap MoreGames", "wait 0.3");
		Assert.Contains("open http://studio.example/privacy/privacypolicy.htm", play.Do("tap Youtube", "wait 0.3"));
	}

	[Fact]
	public void CarouselStaysWithinItsLimitsAndSettlesOnTheNearestSeason() {
		using var play = new Play();
		play.Do("wait 3.1", "tap PlayButton", "wait 2", "drag 2000");
		var panel = (RectTransform)Play.Find("Panel").transform;
		// The panel stops at 100 however far it is dragged right and at -800 to the left; dragging
		// 440 from -800 reaches -360 and settles at -400, the nearest season.
		Assert.Equal(100f, panel.anchoredPosition.x, 0);
		play.Do("drag -5000");
		Assert.Equal(-800f, panel.anchoredPosition.x, 0);
		play.Do("drag 440");
		Assert.Equal(-400f, panel.anchoredPosition.x, 0);
	}

	[Fact]
	public void OnlyTheCentredSeasonOpensItsLevels() {
		using var play = new Play();
		play.ToSeasons(2);
		// Season 2 is centred, so tapping season 1 keeps the season screen; only season 2's button
		// opens levels, placing Season2Levels at basePosition.
		play.Do("tap SeasonButton01", "wait 2");
		Assert.True(uiCamMover.SeasonSelectIsActive);
		play.Do("tap SeasonButton02", "wait 2");
		Assert.True(uiCamMover.LevelSelectIsActive);
		Assert.Equal(2, LevelSelector.season);
		Assert.Equal(Play.Find("basePosition").transform.position, Play.Find("Season2Levels").transform.position);
		Assert.Equal("LEVEL title_2", Play.Sprite("ChooseALevelTitle"));
		Assert.Equal("UPIN 0", Play.Sprite("S2L0"));
		Assert.Equal("IPIN Locked", Play.Sprite("S2L1"));
		Assert.Equal("UPIN Locked", Play.Sprite("S2L2"));
	}

	[Fact]
	public void SeasonsShowTheirChickenTotalsAndLevelsTheirBestScores() {
		using var play = new Play(null, "jumlahAyamS3L0", 2, "unlockedLevelS3L1", "S3L1", "jumlahAyamS3L1", 3, "unlockedLevelS3L2", "S3L2", "jumlahAyamS3L2", 1);
		play.ToSeasons(3);
		// Season 3's total is 2 + 3 + 1 = 6; each level sprite ends with its best score, and the
		// first level not unlocked shows Locked.
		Assert.Equal("6 / 30", Play.Find("SeasonAyam03").GetComponent<tk2dTextMesh>().text);
		Assert.Equal("SEASON 7 LOCKED", Play.Sprite("SeasonThumb07"));
		Assert.Null(Play.Find("SeasonAyam07"));
		play.Do("tap SeasonButton03", "wait 2");
		Assert.Equal(new[] { "UPIN-2", "IPIN-3", "UPIN-1", "IPIN Locked" }, new[] { 0, 1, 2, 3 }.Select(i => Play.Sprite("S3L" + i)));
	}

	[Fact]
	public void UnlockedLevelLoadsTheGameAtThatLevel() {
		using var play = new Play(null, "unlockedLevelS2L1", "S2L1");
		play.ToSeasons(2);
		play.Do("tap SeasonButton02", "wait 2");
		// After the countdown's 5.6 seconds the game scene runs at the tapped level.
		Assert.Contains("scene 2 loaded", play.Do("tap S2L1", "wait 5.6"));
		Assert.Equal(1, LevelSelector.level);
		Assert.Equal("S2L1 PICTURES", Play.Sprite("Table"));
	}

	[Fact]
	public void LockedLevelOpensTheOopsDialogAndLevelsIgnoreTapsWhileItIsOpen() {
		using var play = new Play();
		play.ToSeasons(1);
		play.Do("tap SeasonButton01", "wait 2", "tap S1L1");
		// A locked level turns on the dialog camera with the Oops text and no Shop, and disables
		// the level colliders until close is tapped.
		Assert.True(dialogCamManager.enableDialogCam);
		Assert.True(Play.Find("DialogCamera").GetComponent<Camera>().enabled);
		Assert.NotNull(Play.Find("OopsText"));
		Assert.Null(Play.Find("Shop"));
		Assert.False(Play.Find("S1L0").GetComponent<BoxCollider>().enabled);
		Assert.DoesNotContain("scene 2", play.Do("tap S1L0"));
		play.Do("tap close");
		Assert.False(dialogCamManager.enableDialogCam);
		Assert.Null(Play.Find("OopsText"));
		Assert.Contains("scene 2 loaded", play.Do("tap S1L0"));
	}

	[Fact]
	public void LockedSeasonsShopUnlocksItAndGoesBackToTheSplash() {
		using var play = new Play();
		play.ToSeasons(1);
		// After closing the Oops dialog and dragging, tapping season 7 opens LockedText, and
		// season 6's button is no longer interactable.
		play.Do("tap SeasonButton01", "wait 2", "tap S1L1", "tap close", "tap backToSeason", "wait 2", "drag -355");
		play.Do("tap SeasonButton07");
		Assert.NotNull(Play.Find("LockedText"));
		Assert.Null(Play.Find("OopsText"));
		Assert.False(Play.Find("SeasonButton06").GetComponent<UnityEngine.UI.Button>().interactable);
		string shop = play.Do("tap Shop");
		// Shop unlocks season 7 and loads the splash, scene 0; 3.1 seconds later the menu shows
		// the season unlocked.
		Assert.Contains("Season 7 is unlocked!", shop);
		Assert.Contains("scene 0 loaded", shop);
		play.Do("wait 3.1");
		Assert.Equal("SEASON 7", Play.Sprite("SeasonThumb07"));
	}
}
