// One test a job of ../shared/JOBS.md, then the rules those jobs rest on, each driven through the
// example's scene and frame stepping. Screen points are pixels from the top left of 1920 x 1080.
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Tests that each start a level with chosen PlayerPrefs, drive it through Level.Run commands and
/// frame steps, then check prefs, the time scale, the paddle angle and the exact Engine.happened
/// and Screen text. Level.Start clears the prefs and engine lists, so no test depends on another,
/// while Engine.happened is emptied at the start of every Run, so each list check covers only the
/// last command.
/// </summary>
public class JobTests
{
	/// <summary>
	/// Transform keeps z in [0, 360), so a turn past 360 is expected as, say, 267 + 280 - 360 =
	/// 187.
	/// </summary>
	static double Paddle(Level level) => level.game.transform.eulerAngles.z;

	// Holds a finger down for 50 frames, one second while the time scale is 1.
	static void Hold(Level level, string x, string y)
	{
		// Run presses and then steps one frame itself, so with the next 49 frames the finger is
		// held for 50 frames of 0.02 s.
		level.Run("press " + x + " " + y);
		level.Run("frames 49");
	}

	[Fact]
	public void LevelOneStartsANewRunAndLoadsTheSettings()
	{
		// No bare number follows the level, so the level gets 10 bricks; every name=value is saved
		// before Awake runs.
		Level level = Level.Start("1", "lives=1", "lastlevel=7", "watched=1", "ads=1", "score=700", "sound=0", "controls=1", "sence=1");
		Assert.Equal(3, PlayerPrefs.GetInt("lives"));
		Assert.Equal(0, PlayerPrefs.GetInt("lastlevel"));
		Assert.Equal(0, PlayerPrefs.GetInt("watched"));
		Assert.Equal(700, level.game.score);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(267, Paddle(level), 0.01);
		Assert.Contains("Advertisement.Initialize ADS_GAME_ID", Engine.happened);
		Hold(level, "1800", "540");
		// Holding at the right side with the sence=1 pref expects 280 degrees in the second,
		// against 240 when sence is unset and 200 at -1 in later tests.
		Assert.Equal(267 + 280 - 360, Paddle(level), 0.5);
	}

	[Fact]
	public void LaterLevelsKeepLivesAndAdsOffGivesFour()
	{
		Level.Start("2", "lives=2", "lastlevel=2", "ads=1", "sound=1");
		Assert.Equal(2, PlayerPrefs.GetInt("lives"));
		Assert.Equal(2, PlayerPrefs.GetInt("lastlevel"));
		Assert.Equal(1, AudioListener.volume);
		Level.Start("2", "lives=2");
		Assert.Equal(2, PlayerPrefs.GetInt("lives"));
		Level.Start("1", "lives=2");
		// With no ads pref, which reads 0, level 1 expects four lives instead of three.
		Assert.Equal(4, PlayerPrefs.GetInt("lives"));
	}

	[Fact]
	public void EscapePausesWithSoundAndResumes()
	{
		Level level = Level.Start("3", "ads=1", "lives=3");
		// The key lasts one frame: Frame resets it to None afterwards, so a second escape is a
		// separate press.
		level.Run("key escape");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(new[] { "Main Camera volume 0", "paddle plays sounds[2]" }, Engine.happened);
		Assert.Contains("label \"PAUSED\"", level.Screen());
		level.Run("key escape");
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("Main Camera volume 0.34", Engine.happened);
	}

	[Fact]
	public void PauseButtonsFocusSettingsAndExit()
	{
		Level level = Level.Start("3", "ads=1", "lives=3");
		// A click is press, frame, release, frame; the button answers on the release frame, here
		// at the screen centre.
		level.Run("click 960 540");
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("paddle plays sounds[2]", Engine.happened);
		level.Run("click 1800 100");
		Assert.Equal(1, Time.timeScale);
		level.Run("focus off");
		Assert.Equal(0, Time.timeScale);
		// Pausing by losing focus expects no sound or volume change, unlike the escape pause.
		Assert.Empty(Engine.happened);
		level.Run("click 100 100");
		level.Run("key escape");
		Assert.Equal(0, Time.timeScale);
		Assert.DoesNotContain("SENSITIVITY", level.Screen());
		level.Run("click 500 700");
		Assert.Equal(1, Time.timeScale);
		level.Run("key escape");
		level.Run("click 1300 700");
		Assert.Equal(3, PlayerPrefs.GetInt("lastlevel"));
		// Exit loads level 0, which Frame turns into atMenu instead of loading a scene.
		Assert.True(level.atMenu);
	}

	[Fact]
	public void TouchTurnsThePaddleWithTheFingerWithoutSnappingOnPress()
	{
		Level level = Level.Start("2", "lives=3", "controls=0");
		level.Run("press 1500 540");
		level.Run("frames 5");
		Assert.Equal(267, Paddle(level), 0.5);
		level.Run("move 960 100");
		// The press at 540 px right of centre and the move to 440 px above it span a quarter turn,
		// which the paddle follows.
		Assert.Equal(267 + 90, Paddle(level), 0.5);
	}

	[Fact]
	public void ButtonsTurnWhileHeldAtTheSidesWithOneFinger()
	{
		Level level = Level.Start("2", "lives=3", "controls=1");
		Hold(level, "1800", "540");
		Assert.Equal(267 + 240 - 360, Paddle(level), 0.5);
		level.Run("release");
		Hold(level, "960", "900");
		// Two fingers set touchCount to 2, and the paddle is expected not to turn.
		level.Run("press 1800 540 2");
		level.Run("frames 10");
		Assert.Equal(267 + 240 - 360, Paddle(level), 0.5);
		level.Run("release");
		Hold(level, "100", "540");
		Assert.Equal(267, Paddle(level), 0.5);
	}

	[Fact]
	public void SwipeTurnsByAVerticalDragBegunAtTheSides()
	{
		Level level = Level.Start("2", "lives=3", "controls=2");
		level.Run("press 1800 800");
		level.Run("move 1800 260");
		// A 540 px upward drag from the right side turns 120 degrees; the same drag down from the
		// left adds another 120.
		Assert.Equal(267 + 120 - 360, Paddle(level), 0.5);
		level.Run("release");
		level.Run("press 100 260");
		level.Run("move 100 800");
		level.Run("release");
		Assert.Equal(267 + 240 - 360, Paddle(level), 0.5);
		level.Run("press 960 800");
		level.Run("move 960 260");
		Assert.Equal(267 + 240 - 360, Paddle(level), 0.5);
	}

	[Fact]
	public void SettingsChooseTheSchemeSoundAndSensitivity()
	{
		Level level = Level.Start("2", "lives=3", "controls=0", "sound=1");
		level.Run("key escape");
		level.Run("click 100 100");
		level.Run("click 900 300");
		Assert.Equal(1, PlayerPrefs.GetInt("controls"));
		Assert.Contains("Main Camera plays animation control2", Engine.happened);
		level.Run("click 1750 100");
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.Equal(0, AudioListener.volume);
		level.Run("click 200 950");
		// The extra frame redraws the buttons after the click changed the choice, so the SLOW
		// colour shows it.
		level.Run("frames 1");
		Assert.Equal(-1, PlayerPrefs.GetInt("sence"));
		Assert.Contains("button \"SLOW\" at 0,864 416x234 style but color 255,111,111", level.Screen());
		Assert.Contains("button \"MEDIUM\" at 768,864 416x234 style but color 255,255,255", level.Screen());
		level.Run("click 100 100");
		level.Run("key escape");
		Hold(level, "1800", "540");
		Assert.Equal(267 + 200 - 360, Paddle(level), 0.5);
	}

	[Fact]
	public void SlowMotionLastsEightSecondsAndSpeedUpKeepsButtonTurning()
	{
		Level level = Level.Start("2", "lives=3", "controls=1");
		level.Run("timelapse");
		level.Run("frames 560");
		// At scale 0.7 each frame is 0.014 s: 560 frames make 7.84 s, still slow, and 20 more
		// reach 8.12 s, past eight.
		Assert.Equal(0.7f, Time.timeScale);
		level.Run("frames 20");
		Assert.Equal(1, Time.timeScale);
		level.Run("speedup");
		Assert.Equal(1.2f, Time.timeScale);
		Hold(level, "1800", "540");
		// Fifty frames at scale 1.2 are 1.2 s of scaled time, yet the same 240 degrees as at scale
		// 1 is expected.
		Assert.Equal(267 + 240 - 360, Paddle(level), 0.5);
	}

	[Fact]
	public void SlowMotionAfterSpeedUpEndsAtTheLevelSpeed()
	{
		Level level = Level.Start("2", "lives=3");
		level.Run("speedup");
		level.Run("timelapse");
		level.Run("frames 600");
		// Slow motion ends at the sped-up 1.2, not at 1.
		Assert.Equal(1.2f, Time.timeScale);
		level.Run("timelapse");
		level.Run("frames 2");
		Assert.Equal(0.7f, Time.timeScale);
	}

	[Fact]
	public void LastBrickWinsOnceAfterTwentySecondsAndNextOrExitSaveTheFollowingLevel()
	{
		Level level = Level.Start("15", "1", "score=300", "record=100", "ads=1", "lives=3");
		PlayerPrefs.SetInt("score", 450);
		// 990 frames are 19.8 s, short of twenty; the next 30 bring 20.4 s and the win.
		level.Run("frames 990");
		Assert.False(level.game.win);
		level.Run("frames 30");
		Assert.Equal(new[] { "ReportScore 450 to LEADERBOARD_ID", "paddle plays sounds[0]", "Main Camera stops", "ad shown: video", "ReportProgress ACHIEVEMENT_LEVEL_15_ID 100" }, Engine.happened);
		Assert.Equal(450, PlayerPrefs.GetInt("record"));
		Assert.Equal(0, Time.timeScale);
		// The score pref was set to 450 after Awake read 300, and the label shows the 150 between
		// them.
		Assert.Contains("label \"Level 15 complete!\\n+150$\"", level.Screen());
		level.Run("click 500 700");
		Assert.Equal(16, PlayerPrefs.GetInt("lastlevel"));
		Assert.Equal(16, Application.loadedLevel);
		level.game.bricks = 0;
		// With no bricks the level wins again on its first frame, this time with no ad and no
		// ReportProgress.
		level.Run("frames 1");
		Assert.DoesNotContain(Engine.happened, e => e.StartsWith("ad shown") || e.StartsWith("ReportProgress"));
		level.Run("click 1300 700");
		Assert.Equal(17, PlayerPrefs.GetInt("lastlevel"));
		Assert.True(level.atMenu);
	}

	[Fact]
	public void LastLevelShowsGameCompleteAndItsExitEndsTheRun()
	{
		Level level = Level.Start("45", "0", "score=100", "record=900", "ads=0", "lives=3");
		level.Run("frames 1");
		Assert.Contains("label \"GAME\\nCOMPLETE!\"", level.Screen());
		Assert.Equal(new[] { "paddle plays sounds[0]", "Main Camera stops", "ReportProgress ACHIEVEMENT_LEVEL_45_ID 100" }, Engine.happened);
		level.Run("click 900 700");
		Assert.Equal(0, PlayerPrefs.GetInt("lastlevel"));
		Assert.True(level.atMenu);
	}

	[Fact]
	public void GameOverOffersTheAdOncePaidRestartWhileScoreCoversItAndExit()
	{
		Level level = Level.Start("2", "lives=0", "ads=1", "score=600");
		level.Run("frames 3");
		Assert.Equal(new[] { "Main Camera stops", "paddle plays sounds[1]" }, Engine.happened);
		Assert.Equal(0, Time.timeScale);
		level.Run("click 200 200");
		// Only the first two events are checked, as the reload adds more after them.
		Assert.Equal(new[] { "ad shown: rewardedVideo", "LoadLevel 2" }, Engine.happened.Take(2));
		Assert.Equal(3, PlayerPrefs.GetInt("lives"));
		Assert.Equal(1, PlayerPrefs.GetInt("watched"));
		// Lives are set to 0 again so the reloaded level reaches game over once more; watched is
		// now 1, so no ad is offered.
		PlayerPrefs.SetInt("lives", 0);
		level.Run("frames 1");
		Assert.DoesNotContain("WATCH AD", level.Screen());
		level.Run("click 500 700");
		// The restart takes 500 of the 600 score; with 100 left it is no longer offered.
		Assert.Equal(100, PlayerPrefs.GetInt("score"));
		Assert.Equal(3, PlayerPrefs.GetInt("lives"));
		PlayerPrefs.SetInt("lives", 0);
		level.Run("frames 1");
		Assert.DoesNotContain("RESTART", level.Screen());
		level.Run("click 900 700");
		Assert.Equal(0, PlayerPrefs.GetInt("lastlevel"));
		Assert.True(level.atMenu);
	}

	[Fact]
	public void HudShowsScoreLevelHeartsAndMultiplier()
	{
		Level level = Level.Start("7", "ads=1", "lives=2", "score=250");
		GameObject.FindGameObjectWithTag("shar").GetComponent<shar>().strikeforce = 2;
		level.Run("frames 1");
		string screen = level.Screen();
		// A strikeforce of 2 is shown as x3.
		Assert.Contains("label \"x3\"", screen);
		Assert.Contains("label \"250$\"", screen);
		Assert.Contains("label \"LEVEL 7\"", screen);
		Assert.Equal(2, Engine.drawn.Count(item => item.StartsWith("label heart")));
	}

	[Fact]
	public void CameraShufflesZeroToFortyFiveAndPlaysOnlyKnownSchemes()
	{
		Level.Start("2");
		camera order = Camera.main.GetComponent<camera>();
		Assert.Equal(Enumerable.Range(0, 46), order.postr.OrderBy(v => v));
		// A shuffle could return the same order, though for 46 values that chance is tiny.
		Assert.NotEqual(Enumerable.Range(0, 46), order.postr);
		PlayerPrefs.SetInt("controls", 2);
		order.ChangeControl();
		Assert.Contains("Main Camera plays animation control3", Engine.happened);
		Engine.happened.Clear();
		PlayerPrefs.SetInt("controls", 3);
		order.ChangeControl();
		Assert.Empty(Engine.happened);
	}
}
