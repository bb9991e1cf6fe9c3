/*
 * Drives the game scene through the Play helper: Do runs tap, wait, drag and key commands and
 * returns what the run printed, so sounds, music, ads and scene loads are checked as text. Each
 * test builds a Play, some with saved key and value pairs, reaches a level with ToSeasons or
 * ToLevel, and then reads static game state in GameManager, TimeBar, LevelSelector and
 * PlayerPrefs. Because that state is static, a test that sets it directly, such as
 * Input.touchCount or AdMobs.OutputMessage, clears or resets it itself.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GameTests {

	[Fact]
	public void FirstLevelWaitsForHowToPlayThenCountsDown() {
		using var play = new Play();
		play.ToSeasons(1);
		// The first level plays the game music and opens HowToPlay before any countdown; the
		// countdown begins only once HowToPlayTick is tapped.
		Assert.Contains("music: gameMusic", play.Do("tap SeasonButton01", "wait 2", "tap S1L0", "wait 3"));
		Assert.NotNull(Play.Find("HowToPlay"));
		Assert.Null(Play.Find("CountDown"));
		play.Do("tap HowToPlayTick", "wait 0.4");
		Assert.Null(Play.Find("HowToPlay"));
		Assert.Equal("Ready_1", Play.Sprite("CountDownText"));
		// Ready shows for 1.5 seconds, then 3, and Go about 3 seconds later; startNow is set only
		// after a further 1.1 seconds. So a level is playable 1.5 + 3 + 1.1 = 5.6 seconds after
		// its countdown starts, the wait other tests use after a scene load.
		play.Do("wait 1.5");
		Assert.Equal("3_1", Play.Sprite("CountDownText"));
		play.Do("wait 3");
		Assert.Equal("Go_1", Play.Sprite("CountDownText"));
		Assert.False(GameManager.startNow);
		play.Do("wait 1.1");
		Assert.True(GameManager.startNow);
		Assert.Null(Play.Find("CountDownText"));
		Assert.Equal("S1L0 PICTURES", Play.Sprite("Table"));
	}

	[Fact]
	public void OtherLevelsCountDownAtOnceWithTheSavedMuteSettings() {
		// The pairs mark S1L1 as unlocked and both mutes as saved true; a level other than the
		// first skips HowToPlay and counts down at once.
		using var play = new Play(null, "unlockedLevelS1L1", "S1L1", "soundMute", "true", "musicMute", "true");
		play.ToSeasons(1);
		play.Do("tap SeasonButton01", "wait 2", "tap S1L1");
		Assert.Equal("Ready_1", Play.Sprite("CountDownText"));
		Assert.True(SoundManager.instance.efxSource.mute);
		Assert.True(SoundManager.instance.musicSource.mute);
		// With the effects source muted, a correct tap still counts but prints no sound.
		Assert.DoesNotContain("sound: correct", play.Do("wait 5.6", "tap Left1"));
		Assert.Equal(1, GameManager.curFound);
	}

	[Fact]
	public void TappingEitherSpotFindsTheDifference() {
		using var play = new Play();
		play.ToLevel(1, 0);
		// Either half of a pair counts: tapping Right1 shows both Left1 and Right1 and disables
		// both colliders, so a later tap on Left1 misses and plays the wrong sound.
		Assert.Contains("sound: correct", play.Do("tap Right1"));
		foreach (var spot in new[] { "Left1", "Right1" }) {
			Assert.True(Play.Find(spot).GetComponent<Renderer>().enabled);
			Assert.False(Play.Find(spot).GetComponent<Collider>().enabled);
		}
		// The first find is shown as 1 on Indicator5 with Tick5; Tick4 is not there yet.
		Assert.Equal("1", Play.Sprite("Indicator5"));
		Assert.NotNull(Play.Find("Tick5"));
		Assert.Equal(0.37647f, Play.Find("IndicatorText5").GetComponent<tk2dTextMesh>().color.b);
		Assert.Null(Play.Find("Tick4"));
		Assert.Contains("sound: wrong", play.Do("tap Left1"));
		play.Do("tap Left2", "tap Right3", "tap Left4");
		Assert.False(GameManager.isGameWon);
		// The fifth find wins the level; four are not enough.
		play.Do("tap Right5");
		Assert.Equal(5, GameManager.curFound);
		Assert.True(GameManager.isGameWon);
	}

	[Fact]
	public void TimeBarCountsDownAndAWrongTapCostsFiveSeconds() {
		using var play = new Play(null, "unlockedLevelS1L1", "S1L1");
		play.ToLevel(1, 1);
		float start = TimeBar.currentTime;
		play.Do("wait 1");
		// Waiting one second takes one second off the bar, to two decimal places.
		Assert.Equal(start - 1f, TimeBar.currentTime, 2);
		Assert.Contains("sound: wrong", play.Do("tap Table"));
		// A wrong tap on the table costs errorPenalty on top of the elapsed time; the tap itself
		// lets four frames pass, hence 4 * Engine.FrameTime.
		Assert.Equal(start - 1f - 4 * Engine.FrameTime - TimeBar.errorPenalty, TimeBar.currentTime, 2);
		// The bar slides as time runs out: x = 6 - 12 * t / 90, so 90 seconds left puts it at -6,
		// 45 at 0 and none at 6.
		Assert.Equal(6f - 12f * TimeBar.currentTime / 90f, Play.Find("TimeBar").transform.localPosition.x, 2);
	}

	/// <summary>
	/// The values straddle 75 and 50 seconds by a few hundredths, so the single frame run below,
	/// which counts the bar down before the chickens are counted, decides the side: 75.04 keeps
	/// three, 75.02 drops to two, and likewise two or one around 50.
	/// </summary>
	[Theory]
	[InlineData(75.04f, 3)]
	[InlineData(75.02f, 2)]
	[InlineData(50.04f, 2)]
	[InlineData(50.02f, 1)]
	public void ChickensGoByTheTimeLeft(float timeLeft, int chickens) {
		using var play = new Play(null, "unlockedLevelS1L1", "S1L1");
		play.ToLevel(1, 1);
		TimeBar.currentTime = timeLeft;
		Engine.Frame();
		Assert.Equal(chickens, GameManager.jumlahAyam);
	}

	[Fact]
	public void TheGameIsOverWhenTheTimeRunsOut() {
		using var play = new Play(null, "unlockedLevelS1L2", "S1L2");
		play.ToLevel(1, 2);
		// 0.02 seconds left runs out within the 0.2-second wait.
		TimeBar.currentTime = 0.02f;
		string lost = play.Do("wait 0.2");
		Assert.True(GameManager.isGameOver);
		Assert.Contains("sound: lose", lost);
		Assert.NotNull(Play.Find("GameOver"));
		// A loss with no earlier score still writes the key, with 0 chickens.
		Assert.Equal(0, PlayerPrefs.GetInt("jumlahAyamS1L2"));
		Assert.True(PlayerPrefs.HasKey("jumlahAyamS1L2"));
		// After game over, taps on spots are ignored, and Replay reloads scene 2 at the same
		// level.
		Assert.DoesNotContain("sound: correct", play.Do("tap Left1"));
		Assert.Contains("scene 2 loaded", play.Do("tap Replay", "wait 0.5"));
		Assert.Equal(2, LevelSelector.level);
	}

	[Fact]
	public void LosingKeepsAnEarlierScore() {
		using var play = new Play(null, "unlockedLevelS1L2", "S1L2", "jumlahAyamS1L2", 2);
		play.ToLevel(1, 2);
		TimeBar.currentTime = 0.02f;
		play.Do("wait 0.2");
		// The earlier score of 2 stays instead of the loss's 0.
		Assert.Equal(2, PlayerPrefs.GetInt("jumlahAyamS1L2"));
	}

	[Fact]
	public void WinShowsTheChickensOneByOneAndSavesTheScore() {
		using var play = new Play();
		play.ToLevel(1, 0);
		play.FindAll();
		Assert.NotNull(Play.Find("GameComplete"));
		Assert.Null(Play.Find("Ayam1"));
		// The won chickens appear one a second: the first with chickenDing and Stars1, the second
		// after two seconds, and the third with win3 after three.
		Assert.Contains("sound: chickenDing", play.Do("wait 1"));
		Assert.NotNull(Play.Find("Stars1"));
		Assert.Null(Play.Find("Ayam2"));
		play.Do("wait 1");
		Assert.NotNull(Play.Find("Ayam2"));
		Assert.Null(Play.Find("Ayam3"));
		Assert.Contains("sound: win3", play.Do("wait 1"));
		Assert.NotNull(Play.Find("Ayam3"));
		Assert.Equal(3, PlayerPrefs.GetInt("jumlahAyamS1L0"));
		// Winning also unlocks the next level and stores 0 chickens for it.
		Assert.True(PlayerPrefs.HasKey("unlockedLevelS1L1"));
		Assert.Equal(0, PlayerPrefs.GetInt("jumlahAyamS1L1"));
	}

	[Fact]
	public void ALowerScoreNeverReplacesAHigherOne() {
		using var play = new Play(null, "unlockedLevelS1L1", "S1L1", "jumlahAyamS1L1", 3);
		play.ToLevel(1, 1);
		TimeBar.currentTime = 60f;
		play.FindAll();
		// 60 seconds left lies between 50 and 75, so the win earns 2 chickens, but the saved 3
		// stays.
		Assert.Equal(2, GameManager.jumlahAyam);
		Assert.Equal(3, PlayerPrefs.GetInt("jumlahAyamS1L1"));
	}

	[Fact]
	public void PauseStopsTheGameAndItsMenuResumesReplaysOrLeaves() {
		using var play = new Play(null, "unlockedLevelS1L1", "S1L1");
		play.ToLevel(1, 1);
		// Pausing plays the button sound and pauses the music; while paused, taps find nothing and
		// the bar stops.
		string paused = play.Do("tap Pause", "wait 1");
		Assert.Contains("sound: menuButton", paused);
		Assert.Contains("music paused: gameMusic", paused);
		float timeLeft = TimeBar.currentTime;
		Assert.DoesNotContain("sound: correct", play.Do("tap Left1", "wait 2"));
		Assert.Equal(timeLeft, TimeBar.currentTime);
		// The pause menu moves to y = 0, and the ad placeholder and advert come with it.
		Assert.Equal(0f, Play.Find("PauseMenu").transform.position.y, 2);
		Assert.NotNull(Play.Find("AdPlaceholder"));
		Assert.NotNull(Play.Find("PauseAdvert"));
		// Unpausing resumes the music, returns the menu to UnpausePos, lets the bar run again and
		// removes the placeholder.
		Assert.Contains("music: gameMusic", play.Do("tap Unpause", "wait 1"));
		Assert.Equal(Play.Find("UnpausePos").transform.position, Play.Find("PauseMenu").transform.position);
		Assert.True(TimeBar.currentTime < timeLeft);
		Assert.Null(Play.Find("AdPlaceholder"));
		Assert.Contains("scene 2 loaded", play.Do("tap Pause", "wait 0.5", "tap Replay", "wait 0.5"));
		// The 5.6 seconds let the reloaded level finish its countdown before Pause works; Menu
		// shows the loading icon and loads scene 3 after the wait.
		play.Do("wait 5.6", "tap Pause", "wait 0.5", "tap Menu");
		Assert.NotNull(Play.Find("LoadingIcon"));
		Assert.Contains("scene 3 loaded", play.Do("wait 0.5"));
	}

	[Fact]
	public void NextLevelMenuAndReplayFromTheCompleteScreen() {
		using var play = new Play();
		play.ToLevel(1, 0);
		play.FindAll();
		// The complete screen's buttons work after its three seconds of chickens: NextLevel loads
		// level 1, Replay keeps level 1, and Menu goes to scene 3.
		Assert.Contains("scene 2 loaded", play.Do("wait 3", "tap NextLevel", "wait 0.5"));
		Assert.Equal(1, LevelSelector.level);
		play.Do("wait 5.6");
		play.FindAll();
		Assert.Contains("scene 2 loaded", play.Do("tap Replay", "wait 0.5"));
		Assert.Equal(1, LevelSelector.level);
		play.Do("wait 5.6");
		play.FindAll();
		Assert.Contains("scene 3 loaded", play.Do("tap Menu", "wait 0.5"));
	}

	[Fact]
	public void NextLevelAfterASeasonsLastGoesToTheNextSeason() {
		// Level 9 is a season's last, so NextLevel moves on to level 0 of season 2.
		using var play = new Play(null, "unlockedLevelS1L9", "S1L9");
		play.ToLevel(1, 9);
		play.FindAll();
		play.Do("tap NextLevel", "wait 6");
		Assert.Equal(2, LevelSelector.season);
		Assert.Equal(0, LevelSelector.level);
		Assert.Equal("S2L0 PICTURES", Play.Sprite("Table"));
	}

	[Fact]
	public void NextLevelIntoALockedSeasonOpensTheShopDialog() {
		using var play = new Play(null, "unlockedLevelS6L9", "S6L9");
		play.ToLevel(6, 9);
		play.FindAll();
		// Season 7 is locked, so NextLevel loads no scene; a dialog replaces the complete screen
		// and its Shop button goes to the menu scene.
		Assert.DoesNotContain("scene", play.Do("tap NextLevel", "wait 0.5"));
		Assert.NotNull(Play.Find("DialogText"));
		Assert.Null(Play.Find("GameComplete"));
		Assert.Contains("scene 3 loaded", play.Do("tap Shop", "wait 0.5"));
		// The menu's LevelSelector knows levels of seasons 1-6 only, and logs an error a frame until a season is chosen.
		Engine.Errors.Clear();
	}

	[Fact]
	public void TheAdServiceShowsOneBannerAndTheRewardedVideo() {
		using var play = new Play();
		// No ad shows while reaching a level; one banner comes with the win, and the rewarded
		// video only on its button, which then clears showRewardedAds.
		Assert.DoesNotContain("ad:", play.ToLevel(1, 0));
		string won = play.FindAll() + play.Do("wait 3");
		Assert.Single(Regex.Matches(won, "ad: banner"));
		Assert.Contains("ad: rewarded video", play.Do("tap rewardedVideo"));
		Assert.False(GameManager.showRewardedAds);
	}

	[Fact]
	public void OnlyTheTestSkuIsAValidPurchaseAndItIsFinished() {
		// OutputMessage is static, so it is cleared first to keep earlier tests' purchases out.
		AdMobs.OutputMessage = null;
		using var play = new Play();
		play.ToLevel(1, 0);
		play.FindAll();
		Assert.Null(AdMobs.OutputMessage);
		var ad = Play.The<AdMobs>().interstitial;
		// Only android.test.purchased completes, is finished and sets the credit message; the
		// canceled sku gives null and no message.
		Assert.Null(ad.CompletePurchase("android.test.canceled"));
		Assert.Null(AdMobs.OutputMessage);
		Assert.True(ad.CompletePurchase("android.test.purchased").finished);
		Assert.Equal("Purchase Succeeded! Credit user here.", AdMobs.OutputMessage);
	}

	[Fact]
	public void TapsDuringAPinchAreIgnored() {
		using var play = new Play(null, "unlockedLevelS1L1", "S1L1");
		play.ToLevel(1, 1);
		// touchCount is static; with two fingers down, spot and pause taps do nothing, and it is
		// set back to 0 before the last tap and for later tests.
		Input.touchCount = 2;
		Assert.DoesNotContain("sound: correct", play.Do("tap Left1", "tap Pause"));
		Assert.Equal(0, GameManager.curFound);
		Assert.False(Play.The<GameManager>().openPauseMenu);
		Input.touchCount = 0;
		Assert.Contains("sound: correct", play.Do("tap Left1"));
	}
}
