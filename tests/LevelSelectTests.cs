/*
 * Starts from the home scene after 2.1 s of boot and checks the level screen: coins and lock
 * marks, paging through its panels, opening level 1, the locked-level popup, closing, the panel
 * chosen for the last opened level, the star total and the star animation after a win.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelSelectTests
{
	const string Levels = "UI Root/levelScreen/levels/";

	static Commands Home ()
	{
		Commands player = Harness.Fresh ();
		Runtime.Run (2.1f);
		Assert.Equal ("home", Application.loadedLevelName);
		return player;
	}

	static bool On (string path)
	{
		return Harness.Find (path).activeSelf;
	}

	[Fact]
	public void LevelScreenShowsProgressPagesAndOpensLevelOne ()
	{
		Commands player = Home ();
		// A fresh save has level 1 unlocked and level 2 locked, and the first page hides backBtn.
		player.Type ("click UI Root/home_panel/play_btn", "wait 0.2");
		Assert.Equal ("1000", Harness.Find (Levels + "total_coin").GetComponent<UILabel> ().text);
		Assert.True (On (Levels + "Scroll View/Panel_1/1/unlock"));
		Assert.True (On (Levels + "Scroll View/Panel_1/2/lock"));
		Assert.False (On (Levels + "backBtn"));

		// Two nexts reach panel 3 and two more reach the last, panel 5, where nextBtn hides. Four
		// backs return to panel 1.
		player.Type ("click " + Levels + "nextBtn", "click " + Levels + "nextBtn");
		Assert.True (On (Levels + "Scroll View/Panel_3"));
		Assert.False (On (Levels + "Scroll View/Panel_1"));
		player.Type ("click " + Levels + "nextBtn", "click " + Levels + "nextBtn");
		Assert.False (On (Levels + "nextBtn"));
		player.Type ("click " + Levels + "backBtn", "click " + Levels + "backBtn", "click " + Levels + "backBtn", "click " + Levels + "backBtn");
		Assert.True (On (Levels + "Scroll View/Panel_1"));
		Assert.False (On (Levels + "backBtn"));

		// Choosing an open level stores it in selectedLevel and shows the loading screen, and
		// PlayMode is loaded within 1.1 s.
		player.Type ("click " + Levels + "Scroll View/Panel_1/1");
		Assert.Equal (1, levelScreen_first.selectedLevel);
		Assert.True (On ("Engine/LoadingScreen"));
		player.Type ("wait 1.1");
		Assert.Equal ("PlayMode", Application.loadedLevelName);
		Assert.Empty (Runtime.errors);
	}

	[Fact]
	public void LockedLevelShowsAPopupThatGoesAway ()
	{
		Commands player = Home ();
		// The popup slides in: after 0.6 s it sits at y 0 (to two decimals), and within one more
		// second it is destroyed, with no scene change.
		player.Type ("click UI Root/home_panel/play_btn", "wait 0.2", "click " + Levels + "Scroll View/Panel_1/2", "wait 0.6");
		GameObject popup = Harness.Find ("UI Root/Panel_Dialog/TextFlyZone(Clone)");
		Assert.Equal ("Complete Previous Level", popup.transform.Find ("Title").GetComponent<UILabel> ().text);
		Assert.Equal (0f, popup.transform.localPosition.y, 2);
		Assert.Equal ("home", Application.loadedLevelName);
		player.Type ("wait 1");
		Assert.Null (Harness.Find ("UI Root/Panel_Dialog/TextFlyZone(Clone)"));
	}

	[Fact]
	public void CancelHidesTheScreenHalfASecondLater ()
	{
		Commands player = Home ();
		// Closing plays prompt_go first, and the screen is still active 0.4 s after the click and
		// gone by 0.6 s.
		player.Type ("click UI Root/home_panel/play_btn", "wait 0.2", "click " + Levels + "close_btn", "wait 0.4");
		Assert.Equal ("prompt_go", Harness.Find ("UI Root/levelScreen/levels").GetComponent<Animation> ().lastPlayed);
		Assert.True (On ("UI Root/levelScreen"));
		player.Type ("wait 0.2");
		Assert.False (On ("UI Root/levelScreen"));
	}

	[Fact]
	public void PanelIsPickedFromTheLastOpenedLevel ()
	{
		// Level 13 opens on panel 2 and level 51 on panel 5, the last, where backBtn shows but
		// nextBtn does not.
		foreach (var (level, panel) in new[] { (13, 2), (51, 5) }) {
			Commands player = Home ();
			levelScreen_first.lastOpenLevel = levelScreen_first.selectedLevel = level;
			player.Type ("click UI Root/home_panel/play_btn", "wait 0.02");
			Assert.True (On (Levels + "Scroll View/Panel_" + panel));
			Assert.False (On (Levels + "Scroll View/Panel_1"));
			Assert.True (On (Levels + "backBtn"));
			Assert.Equal (panel < 5, On (Levels + "nextBtn"));
		}
	}

	[Fact]
	public void TheStarTotalTakesEveryLevelWhenAllAreOpen ()
	{
		Commands player = Home ();
		// All 51 levels open at two stars each gives 51 × 2 = 102.
		PlayerPrefsX.SetBoolArray ("unlockLevel_first", Enumerable.Repeat (true, 51).ToArray ());
		PlayerPrefsX.SetIntArray ("starLevel_first", Enumerable.Repeat (2, 51).ToArray ());
		player.Type ("click UI Root/home_panel/play_btn", "wait 0.2");
		Assert.Equal (102, levelScreen_first.CheckStarsCondition ());
	}

	[Fact]
	public void ComingBackAfterAWinAnimatesOnlyTheNewStars ()
	{
		Commands player = Home ();
		PlayerPrefsX.SetBoolArray ("unlockLevel_first", new bool[51] { true, true, true, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false });
		int[] stars = new int[51];
		stars [0] = 3; stars [1] = 2; stars [2] = 3;
		PlayerPrefsX.SetIntArray ("starLevel_first", stars);
		// Level 3 had 1 star before and has 3 now, and level 4 is newly unlocked. isFromGamePlay
		// opens the level screen directly on the home load.
		levelScreen_first.levelLastStar = 1;
		levelScreen_first.lastOpenLevel = 3;
		levelScreen_first.selectedLevel = 4;
		home.isFromGamePlay = true;
		Application.LoadLevel ("home");
		player.Type ("wait 0.04");
		string three = Levels + "Scroll View/Panel_1/3/unlock/";
		string four = Levels + "Scroll View/Panel_1/4/unlock/";
		Assert.True (On ("UI Root/levelScreen"));
		// Earlier levels show their stars at once, and level 3 starts with only its old star
		// filled.
		Assert.True (On (Levels + "Scroll View/Panel_1/1/unlock/star3/fill"));
		Assert.True (On (Levels + "Scroll View/Panel_1/2/unlock/star2/fill"));
		Assert.True (On (three + "star1/fill"));
		Assert.False (On (three + "star2/fill"));
		Assert.False (On (four + "star1"));
		// Within 0.25 s the new stars of level 3 fill, and 0.8 s later level 4 shows its star
		// slots with none filled.
		player.Type ("wait 0.25");
		Assert.True (On (three + "star3/fill"));
		player.Type ("wait 0.8");
		Assert.True (On (four + "star3"));
		Assert.False (On (four + "star1/fill"));
		Assert.Empty (Runtime.errors);
	}
}
