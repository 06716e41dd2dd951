using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: one class, run in turn, each test laying out the example's scene anew.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class LevelcompleteTests {
	/// <summary>
	/// xUnit makes a new instance for each test, so each test captures only its own Debug.Log
	/// output.
	/// </summary>
	readonly StringWriter printed = new StringWriter ();

	public LevelcompleteTests () {
		Console.SetOut (printed);
	}

	/// <summary>
	/// LoadScene destroys the previous scene's objects by name and resets the car's level and time
	/// before Start runs the screen's setup.
	/// </summary>
	static Levelcomplete Play (int level, float seconds) {
		Levelcomplete screen = Example.LoadScene (level, seconds);
		screen.gameObject.SendMessage ("Start");
		return screen;
	}

	/// <summary>
	/// Each LoadScene adds a fresh AudioSource, so true here means this test's click played it.
	/// </summary>
	static bool ClickSounded () {
		return GameObject.Find ("ButtonclickSound").audio.isPlaying;
	}

	[Theory]
	[InlineData (20, "Gold", 500)]
	[InlineData (45, "Silver", 200)]
	[InlineData (150, "Bronze", 100)]
	public void Rating_GivesTheTimeBandsMedalAndAddsItsScoreAndBonus (float seconds, string medal, int score) {
		// The saved total may hold earlier runs' points, so only the increase is checked: one
		// level score plus an equal time bonus, e.g. 150 seconds gives 100 + 100.
		int total = PlayerPrefs.GetInt (gameEnum.Score);
		Levelcomplete screen = Play (1, seconds);
		Assert.Equal (medal, screen.medalname);
		Assert.Equal (score, Levelcomplete.levelscore);
		Assert.Equal (total + 2 * score, PlayerPrefs.GetInt (gameEnum.Score));
	}

	[Fact]
	public void Progress_UnlocksTheNextLevelAndNeverLowersIt () {
		PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, 3);
		Play (3, 20);
		Assert.Equal (4, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
		Play (1, 20);
		Assert.Equal (4, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void Layout_ScalesToTheScreenAndMovesTheButtonsAndOnlyTheEarnedMedal () {
		Play (1, 45);
		Rect background = GameObject.Find ("BG").guiTexture.pixelInset;
		Rect google = GameObject.Find ("google").guiTexture.pixelInset;
		// On 1920x1080 the 1280x800 design scales by 1.5 and 1.35, so BG becomes 1920x1080. The
		// google button keeps its shape: 256 * 1.5 = 384 wide and 1920 * 96 / 1280 = 144 high,
		// rounded because the float divisions are inexact.
		Assert.Equal ((1920f, 1080f, 384f, 144f), (background.width, background.height, google.width, (float)Math.Round (google.height, 3)));
		Assert.Equal (new Vector3 (0.4f, 0.22f, 1), GameObject.Find ("nextlevel").transform.position);
		Assert.Equal (new Vector3 (0.6f, 0.48f, 0), GameObject.Find ("medalsilver").transform.position);
		// A zero position means iTween never moved this medal.
		Assert.Equal (new Vector3 (), GameObject.Find ("medalgold").transform.position);
		Assert.Equal (new Vector3 (), GameObject.Find ("medalbronze").transform.position);
	}

	[Fact]
	public void Ads_RunTheLevelCompletePageOnlyWithTheKitInTheScene () {
		Play (1, 20);
		Assert.Contains ("ads of the " + gameConfigs.LEVELCOMPLETE_page, printed.ToString ());
		printed.GetStringBuilder ().Clear ();
		Levelcomplete screen = Example.LoadScene (1, 20);
		// LoadScene sets the kit, so it is cleared after the scene is built and before Start.
		gameConfigs.mee = null;
		screen.gameObject.SendMessage ("Start");
		Assert.DoesNotContain ("ads of the", printed.ToString ());
	}

	[Fact]
	public void ScorePanel_ShowsLevelScoreTimeBonusAndTheSavedTotal () {
		Levelcomplete screen = Play (1, 150);
		screen.gameObject.SendMessage ("OnGUI");
		string[] lines = printed.ToString ().Split ('\n').Select (line => line.Trim ()).Where (line => line != "").ToArray ();
		Assert.Equal (new[] { "Level Score     :", "Time Bonus    :", "Total Score      :", "100", "100", PlayerPrefs.GetInt (gameEnum.Score).ToString () }, lines.Skip (lines.Length - 6));
		// 1920 / 1280 = 1.5 and 1080 / 800 = 1.35.
		Assert.Equal ((1.5f, 1.35f), (GUI.matrix.m00, GUI.matrix.m11));
	}

	[Fact]
	public void Home_SoundsTheClickAndLoadsTheMenu () {
		Play (1, 20);
		Example.Click ("home");
		Assert.True (ClickSounded ());
		Assert.Equal ("menu", Application.loadedLevelName);
	}

	[Fact]
	public void NextLevel_HandsOnTheNextLevelsDataAndLoadsTruckSelection () {
		Play (3, 20);
		Example.Click ("nextlevel");
		Assert.True (ClickSounded ());
		// Level 3's next level is 4, and the zero-based index 3 picks 6 goods and 120 seconds from
		// selectlevel's tables.
		Assert.Equal ((6, 120, 4), (selectlevel.goodscount, selectlevel.kkmaxtime, selectlevel.kkcurrentlevel));
		Assert.Equal (("LEVEL4", "LEVEL4"), (Loading.levelName, selectlevel.kklevelname));
		Assert.Equal ("TruckSelection", Application.loadedLevelName);
	}

	[Fact]
	public void MoreGames_OpensTheKitsPageWithTheClickSound () {
		Play (1, 20);
		Example.Click ("mgames");
		Assert.Contains ("more games page opened", printed.ToString ());
		Assert.True (ClickSounded ());
	}

	[Fact]
	public void Share_OpensTheKitsShare () {
		Play (1, 20);
		Example.Click ("share");
		Assert.Contains ("share sheet opened", printed.ToString ());
	}

	[Fact]
	public void SignIn_ShowsTheSignedInPictureOnTheGoogleButton () {
		Levelcomplete screen = Play (1, 20);
		screen.gameObject.SendMessage ("authenticationSucceededEvent", "player");
		Assert.Same (screen.GsignedIn, GameObject.Find ("google").guiTexture.texture);
	}

	[Fact]
	public void ClickOnNoButton_DoesNothing () {
		Play (1, 20);
		string level = Application.loadedLevelName;
		int length = printed.ToString ().Length;
		Example.Click ("title");
		// The title is not a button, so a click on its centre should print nothing and load no
		// level.
		Assert.Equal ((level, length), (Application.loadedLevelName, printed.ToString ().Length));
		Assert.False (ClickSounded ());
	}
}
