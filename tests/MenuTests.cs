// Jobs of the main menu and the level selection (jobs 1 to 6 and 15 of shared/JOBS.md).
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class MenuTests
{
	[Fact]
	public void MenuSlidesItsButtonsInOneAfterAnotherSortsItsSpritesAndStartsTheAdsOnce ()
	{
		string output = Play ("wait 0.5", "show BtnPlay", "show BtnRate", "wait 4.5", "show BtnPlay", "show BtnFun", "show BtnRate");
		// Shown keeps the output's order: BtnPlay and BtnRate at 0.5 s, then all three after 5 s.
		// BtnPlay has already left its start x of 8 while BtnRate has not, which is the
		// one-after-another order.
		var xs = Shown (output, "Btn").Select (X).ToArray ();
		Assert.NotEqual ("8", xs [0]);
		Assert.Equal (new[] { "8", "2.25", "2.25", "2.25" }, xs.Skip (1));
		var orders = new[] { "Bg", "BtnPlay", "BtnFun", "BtnRate", "Quitpanel", "QuitText", "QuitYes", "QuitNo" }
			.Select (n => Object (n).GetComponent<tk2dSprite> ().SortingOrder);
		Assert.Equal (new[] { 0, 1, 1, 1, 0, 3, 3, 3 }, orders);

		// Then returns the whole run's output, so the ad lines are counted over both openings of
		// the menu, and a second start of the ads would make a count of 2.
		output = Then ("tap CareerModeUp", "tap BackBtnUp", "wait 1");
		Assert.Equal (2, Count (output, "scene 0 Menu"));
		foreach (string line in new[] { "Admob banner SmartBanner shown at the Top", "Admob interstitial loaded", "Chartboost interstitial cached at Default", "Unity Ads initialized with no game id" })
			Assert.Equal (1, Count (output, line));
	}

	[Fact]
	public void CareerModeOpensTheLevelSelection ()
	{
		string output = Play ("tap CareerModeUp");
		Assert.Contains ("scene 1 Selection", output);
		Assert.Equal (1, GameManager.Instance.i_GameMode);
	}

	[Fact]
	public void EachStoreButtonOpensItsOwnAddress ()
	{
		string output = Play ("tap RateBtnUp", "tap FunBtnUp", "tap rateUs", "tap moreGames");
		// The output again holds the whole run, so the five distinct addresses are the four from
		// the taps above plus the one behind rateus.
		output = Then (Level1.Take (2).Append ("tap rateus").ToArray ());
		var opened = output.Split ('\n').Where (l => l.StartsWith ("open https://")).ToArray ();
		Assert.Equal (5, opened.Distinct ().Count ());
	}

	[Fact]
	public void EscapeOpensTheQuitDialogNoClosesItAndYesQuits ()
	{
		// A key is held for one frame only, since Step clears Engine.keys. quit_Yes sets
		// Engine.quit, so Run stops and the last "show BtnPlay" never runs; that is why the output
		// ends with "quit".
		string output = Play ("wait 1", "key Escape", "wait 1.5", "show Quitpanel", "show BtnPlay", "tap quit_No", "wait 1.5", "show Quitpanel", "show BtnFun", "tap quit_Yes", "show BtnPlay");
		Assert.Contains ("Quitpanel active pos (0, 0, 0) scale (1, 1, 1)", output);
		Assert.Contains ("BtnPlay inactive", output);
		Assert.Contains ("Quitpanel active pos (0, 0, 0) scale (0, 0, 1)", output);
		Assert.Contains ("BtnFun active", output);
		Assert.EndsWith ("quit\n", output);

		output = Play ("tap palyMethod", "tap quitNo", "show MenuPanel", "tap quitYes");
		Assert.EndsWith ("MenuPanel active pos (0, 0, 0) scale (1, 1, 1)\nquit\n", output);
	}

	[Fact]
	public void CarouselMovesOneVehicleATapWithinTheFourVehicles ()
	{
		var taps = Enumerable.Repeat ("rightArrow", 4).Concat (Enumerable.Repeat ("leftArrow", 4));
		string output = Play (taps.SelectMany (t => new[] { "tap " + t, "wait 0.5", "show Experiment" }).ToArray ());
		// Each tap moves Experiment 14 along x across four vehicle spots at 0, -14, -28 and -42;
		// the fourth tap in either direction finds it at an end and leaves it there.
		Assert.Equal (new[] { "-14", "-28", "-42", "-42", "-28", "-14", "0", "0" }, Shown (output, "Experiment").Select (X));
	}

	[Fact]
	public void LevelSelectionSlidesTheCardsInAndOpensOnlyUnlockedLevels ()
	{
		string output = Play ("tap CareerModeUp", "wait 5", "show Level1", "show Level2", "show Level7", "show Level8", "show Lock2", "show Lock8", "tap LoadNextlevel 3");
		Assert.Equal (new[] { "-2", "-0.65", "0.65", "2" }, Shown (output, "Level").Select (X));
		Assert.Contains ("Lock2 active", output);
		Assert.Contains ("Lock8 active", output);
		Assert.Equal (1, Count (output, "Admob interstitial shown"));
		Assert.DoesNotContain ("scene 2", output);

		// SendMessage runs no frame, so Loading is checked before the load; the scene changes only
		// on a later frame, which "wait 0.1" runs.
		Object ("SelectionScene").SendMessage ("LoadNextlevel", 1);
		Assert.True (Object ("Loading").activeSelf);
		Assert.Contains ("scene 2 Track", Then ("wait 0.1"));
		Assert.Equal (1, GameManager.Instance.i_CurrentLevel);

		Assert.EndsWith ("scene 0 Menu\n", Play ("tap CareerModeUp", "tap BackBtnUp"));
		Assert.EndsWith ("scene 0 Menu\n", Play ("tap CareerModeUp", "key Escape"));
	}

	[Fact]
	public void NguiMenuSeedsTheProgressRecordsUnlockedLevelsAndOpensTheTrackForTheFirstFourVehicles ()
	{
		// On the NGUI path, "click" sets UIButton.current to the numbered button. Currentlevel
		// stays 1 after button 3, a locked level, and button 5 opens no track; button 2, within
		// the first four vehicles, sets Metrobuss to 2 and loads scene 2.
		string output = Play ("wait 0.1", "tap palyMethod", "show LevelPanel", "show MenuPanel", "click 1 levelMethod", "click 3 levelMethod",
			"tap backButton", "tap backButton2", "show LevelPanel", "show MenuPanel", "click 5 busselection_Method");
		Assert.All (Enumerable.Range (2, 7), i => Assert.True (Object ("LevelLock" + i).activeSelf));
		Assert.Equal (new[] { "LevelPanel active", "LevelPanel inactive" }, Shown (output, "LevelPanel").Select (Head));
		Assert.Equal (new[] { "MenuPanel inactive", "MenuPanel active" }, Shown (output, "MenuPanel").Select (Head));
		Assert.Equal (1, PlayerPrefs.GetInt ("Currentlevel"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Metrobuss"));
		Assert.DoesNotContain ("scene 2", output);

		Assert.Contains ("scene 2 Track", Then ("click 2 busselection_Method"));
		Assert.Equal (2, PlayerPrefs.GetInt ("Metrobuss"));
		Assert.Equal (1, PlayerPrefs.GetInt ("levelLocked"));
	}
}
