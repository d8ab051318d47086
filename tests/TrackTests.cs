// Jobs of the mission scene (jobs 7 to 14 of shared/JOBS.md).
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class TrackTests
{
	[Fact]
	public void BriefingShowsTheLevelThenLeavesAndStartsPlay ()
	{
		string output = Play ("tap CareerModeUp", "tap LoadNextlevel 1", "wait 1", "show Level1", "show Level2", "show BgMission", "show CurrentMission",
			"show PauseBtn", "show MotorBoat", "tap okbtn", "wait 1", "show CurrentMission", "show Terrain1", "show Camera", "show PauseBtn", "show MotorBoat");
		Assert.Equal (new[] { "Level1 active", "Level2 inactive" }, Shown (output, "Level").Select (Head));
		Assert.EndsWith ("sprite Lvl1", Shown (output, "BgMission") [0]);
		Assert.Equal (new[] { "0", "-15" }, Shown (output, "CurrentMission").Select (X));
		// Split(") ")[2] is the text after the scale's closing parenthesis, which is the list of
		// behaviours; for MotorBoat, cutting at " Arrow" leaves only the driving controller's
		// state.
		Assert.Equal (new[] { "MeshRenderer off", "MeshRenderer on" }, Shown (output, "PauseBtn").Select (l => l.Split (") ") [2]));
		Assert.Equal (new[] { "RCCCarControllerV2 off", "RCCCarControllerV2 on" }, Shown (output, "MotorBoat").Select (l => l.Split (") ") [2].Split (" Arrow") [0]));
		Assert.Contains ("Terrain1 active", output);
		Assert.Contains ("Camera active pos (0, 0, 0) scale (1, 1, 1) Camera on", output);
		Assert.True (Object ("MotorBoat").GetComponent<ArrowHandler> ().enabled);
		Assert.True (GameManager.Instance.b_IsTimeEnable);
		// Two minutes less the second waited after okbtn gives 1 minute 59 seconds; the seconds
		// are whole because LevelTimer truncates them.
		Assert.Equal ((1f, 59f), (GameManager.Instance.f_Munites, GameManager.Instance.f_Seconds));

		// With no okbtn, the briefing still gives way to play by the 16th second.
		output = Play ("tap CareerModeUp", "tap LoadNextlevel 1", "wait 16", "show Terrain1");
		Assert.Contains ("Terrain1 active", output);
	}

	[Fact]
	public void TimerEndsTheLevelAfterTwoMinutesOfUnpausedPlay ()
	{
		// The 30 paused seconds count nothing, since Step sets deltaTime to Frame times a
		// timeScale of 0. The game-over dialog is still at x 10 after the last 58 s and reaches x
		// 0 in the 2 s after.
		string output = Play ("tap CareerModeUp", "tap LoadNextlevel 1", "wait 16", "wait 60", "tap PauseBtnUp", "wait 30", "tap ResumeBtnUp",
			"wait 58", "show GameOverDialog", "wait 2", "show GameOverDialog");
		Assert.Equal (new[] { "10", "0" }, Shown (output, "GameOverDialog").Select (X));
		Assert.False (Object ("TimerBg").GetComponent<LevelTimer> ().enabled);
	}

	[Fact]
	public void PauseFreezesTheGameAndResumeLetsItRun ()
	{
		string output = Play (Level1.Concat (new[] { "tap PauseBtnUp", "wait 1", "show PauseDialog", "show MotorBoat" }).ToArray ());
		Assert.Equal ("0", X (Shown (output, "PauseDialog") [0]));
		Assert.Contains ("RCCCarControllerV2 off", Shown (output, "MotorBoat") [0]);
		Assert.Equal ((0f, true), (Time.timeScale, AudioListener.pause));
		// The count covers the whole run, the level selection included.
		Assert.Equal (2, Count (output, "Admob interstitial shown"));

		output = Then ("tap ResumeBtnUp", "wait 1", "show PauseDialog", "show MotorBoat");
		// Index 1, since the output from Play is still part of what Then returns.
		Assert.Equal ("10", X (Shown (output, "PauseDialog") [1]));
		Assert.Contains ("RCCCarControllerV2 on", Shown (output, "MotorBoat") [1]);
		Assert.Equal ((1f, false), (Time.timeScale, AudioListener.pause));
	}

	[Fact]
	public void OnlyTheLevelsOwnGoalPlaysItsCutsceneThenCompletesItAndUnlocksTheNext ()
	{
		// Collider2 belongs to level 2: hitting it turns the arrow off, but it plays no cutscene
		// and leaves level 2 locked.
		string output = Play (Level1.Concat (new[] { "hit Collider2", "show CameraLevel2", "show LevelCompleteDialog", "show MotorBoat" }).ToArray ());
		Assert.Contains ("CameraLevel2 inactive", output);
		Assert.Contains ("ArrowHandler off", Shown (output, "MotorBoat") [0]);
		Assert.True (PlayerPrefsX.GetBool ("LEVEL_2_LOCKED"));

		output = Then ("hit Collider1", "show CameraLevel1", "wait 3", "show LevelCompleteDialog", "wait 1", "show LevelCompleteDialog", "show CameraLevel1");
		Assert.True (Object ("Human Group walk").GetComponent<Animation> ().isPlaying);
		Assert.Equal (new[] { "CameraLevel1 active", "CameraLevel1 inactive" }, Shown (output, "CameraLevel1").Select (Head));
		// Three lines over the run: after the wrong goal, 3 s after the right one, and at 4 s,
		// when the dialog has arrived at x 0.
		Assert.Equal (new[] { "10", "10", "0" }, Shown (output, "LevelCompleteDialog").Select (X));
		Assert.False (PlayerPrefsX.GetBool ("LEVEL_2_LOCKED"));
		Assert.Equal (1, Count (output, "Chartboost interstitial shown at Default"));
	}

	[Fact]
	public void UnlockedLevelStaysUnlockedWhenTheMenuOpensAgain ()
	{
		string output = Play (Level1.Concat (new[] { "hit Collider1", "wait 4", "tap MenuBtnUp", "tap CareerModeUp", "show Lock2", "show Lock3", "tap LoadNextlevel 2" }).ToArray ());
		// PlayerPrefs lives in memory for the whole run, so the unlock written during level 1 is
		// what the selection reads after the menu.
		Assert.Equal (new[] { "Lock2 inactive", "Lock3 active" }, Shown (output, "Lock").Select (Head));
		Assert.EndsWith ("scene 2 Track\nStart Level Setting\n", output);
		Assert.Equal (2, GameManager.Instance.i_CurrentLevel);
	}

	[Fact]
	public void CrashShowsTheGameOverDialogOnceWithAnAdmobAdWhenNoUnityAdIsReady ()
	{
		string output = Play (Level1.Concat (new[] { "hit RockModel", "wait 1", "show GameOverDialog", "hit RockModel", "wait 1" }).ToArray ());
		Assert.Equal ("0", X (Shown (output, "GameOverDialog") [0]));
		// One interstitial comes from before the track and one from the crash; the second hit adds
		// none. The stub's Unity Ads was initialized with no game id, so it is never ready.
		Assert.Equal (2, Count (output, "Admob interstitial shown"));
		Assert.DoesNotContain ("Unity Ads video shown", output);
	}

	[Fact]
	public void EachLevelCompletesAfterItsCutsceneAndTheNextIsBriefedAndPlayedUpToTheGameCompleteDialog ()
	{
		string output = Play (Level1);
		for (int level = 1; level <= 7; level++) {
			output = Then ("hit Collider" + level, "wait 4", "show LevelCompleteDialog", "wait 7", "tap NextLevelBtnUp", "wait 1", "show LevelCompleteDialog", "show BgMission", "show Level" + (level + 1),
				"tap okbtn", "wait 1", "show CurrentMission");
			// Output accumulates, so TakeLast(2) picks this level's two lines: 4 s after the goal,
			// then after NextLevel.
			var dialog = Shown (output, "LevelCompleteDialog").TakeLast (2).Select (X);
			// Levels 4, 5 and 7 already read -8 four seconds after their goal; the other levels
			// read 0.
			Assert.Equal (new[] { level == 4 || level == 5 || level == 7 ? "-8" : "0", "-8" }, dialog);
			Assert.EndsWith ("sprite Lvl" + (level + 1), Shown (output, "BgMission").Last ());
			Assert.StartsWith ("Level" + (level + 1) + " active", Shown (output, "Level" + (level + 1)).Last ());
			Assert.Equal ("-15", X (Shown (output, "CurrentMission").Last ()));
		}
		// Seven terrains serve eight levels; after level 8 is briefed, only Terrain7 is active.
		Assert.Equal (new[] { false, false, false, false, false, false, true }, Enumerable.Range (1, 7).Select (i => Object ("Terrain" + i).activeSelf));
		// Less the interstitial from the level selection, there is one for each of the seven
		// completions.
		Assert.Equal (7, Count (output, "Admob interstitial shown") - 1);

		output = Then ("hit Collider8", "wait 1", "show GameCompleteDialog", "show LevelCompleteDialog");
		Assert.Equal (new[] { "0", "-8" }, new[] { X (Shown (output, "GameCompleteDialog") [0]), X (Shown (output, "LevelCompleteDialog").Last ()) });
		// Level 8 is the last, so no lock key for a level 9 is written.
		Assert.False (PlayerPrefs.HasKey ("LEVEL_9_LOCKED"));
	}

	[Fact]
	public void ReplayMenuAndFreeDriveLeaveTheDialogWithTimeRunning ()
	{
		string output = Play (Level1.Concat (new[] { "hit RockModel", "wait 1", "tap ReplayBtnUp", "wait 1", "tap PauseBtnUp", "wait 1", "tap MenuBtnUp" }).ToArray ());
		// Replay reloads the track, hence two scene 2 lines, and the menu button from the pause
		// dialog leaves timeScale at 1.
		Assert.Equal (2, Count (output, "scene 2 Track"));
		Assert.EndsWith ("scene 0 Menu\n", output);
		Assert.Equal (1f, Time.timeScale);

		output = Play (Level1.Concat (new[] { "hit RockModel", "wait 1", "tap FreeLevelUp", "wait 2", "show MyArrow", "show TimerBg", "show CurrentMission", "show MotorBoat", "show Boat3" }).ToArray ());
		Assert.Equal (2, GameManager.Instance.i_GameMode);
		// Free drive keeps the scene; a reload would print the start line a second time.
		Assert.Equal (1, Count (output, "Start Level Setting"));
		Assert.Contains ("MyArrow inactive", output);
		Assert.Contains ("TimerBg inactive", output);
		Assert.Contains ("CurrentMission active pos (15, 0, 38.97)", output);
		Assert.Contains ("RCCCarControllerV2 on", Shown (output, "MotorBoat").Last ());
		Assert.Equal ((1f, false), (Time.timeScale, AudioListener.pause));
		Assert.Contains ("Boat3 active pos (6, 0, 4)", output);
	}

	[Fact]
	public void HarbourBoatsEachGoToAndFroOnTheirOwnPath ()
	{
		Play ("tap CareerModeUp", "tap LoadNextlevel 1", "wait 2");
		var boats = Enumerable.Range (0, 21).Select (i => Object ("Boat" + i).transform.position).ToArray ();
		// Boat i's x of 2i is its own path's x from Scenes.Track; z is rounded because frames of
		// 1/60 s leave fractions.
		Assert.All (Enumerable.Range (0, 21), i => Assert.Equal ((2f * i, 4f), (boats [i].x, (float)System.Math.Round (boats [i].z))));
		Then ("wait 5");
		// Five seconds later, Boat3 is at z 6 and still on its path's x.
		Assert.Equal (6, System.Math.Round (Object ("Boat3").transform.position.z));
	}
}
