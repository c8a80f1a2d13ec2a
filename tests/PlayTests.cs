/*
 * Plays the three registered levels with swipes, touches, taps and waits, checking the block's
 * transform, the Boxactivity flags and counters, the screens shown and the native requests sent. A
 * standing block's centre is at y 2.2 and a lying one's at 1.7. MainBox.longways is 0 standing, 1
 * lying along z and 2 lying along x. Falls, reloads and level completion are timed, so tests wait
 * in seconds before checking what follows.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 9 to 16 and 19: playing, rolling, the tiles, split and join, bridges, pause, the
/// level-complete screen, progress and the split pop-up.</summary>
public class PlayTests : GameTest
{
	[Fact]
	public void PlayingALevelLoadsItsSceneShowsItsNumberAndPlacesTheCamera()
	{
		// PlayLevel unlocks all three levels, and display number 2 loads the scene level5.
		PlayLevel(2);
		Assert.Equal("level5", Application.loadedLevelName);
		Assert.Equal("GamePlay", ScreenOf("ScreenManager"));
		Assert.Equal("2", Get<GUIText>("Level").text);
		Assert.Equal("0", Get<GUIText>("Moves").text);
		Transform camera = GameObject.Find("Main Camera").transform;
		Assert.Equal(new Vector3(-9, 17, -13.7f), camera.position);
		Assert.Equal(60, camera.eulerAngles.x, 3);
		Assert.False(GameGUI_ipad.instance.gui_loadlevel);
		Assert.Same(LevelHandler.Instance.gameplay_bg, Get<AudioSource>("GameGUI").clip);
	}

	[Fact]
	public void SwipesRollTheBlockOverItsEdgesAndCountMoves()
	{
		PlayLevel(1);
		Do("swipe right");
		// From the start, standing at (2, 2.2, 0), a roll right lays the block along x: its centre
		// moves 1.5 to x 3.5 and drops to 1.7.
		Assert.Equal(new Vector3(3.5f, 1.7f, 0), Get<Transform>("MainCube").position);
		Assert.Equal(2, Get<MainBox>("MainCube").longways);
		Do("swipe down");
		Assert.Equal(new Vector3(3.5f, 1.7f, -1), Get<Transform>("MainCube").position);
		Do("swipe right");
		// Lying along x, a roll sideways moves the block one unit in z, and a roll along its
		// length stands it up 1.5 further on, at x 5.
		Assert.Equal(new Vector3(5, 2.2f, -1), Get<Transform>("MainCube").position);
		Assert.Equal(0, Get<MainBox>("MainCube").longways);
		Do("swipe down");
		// Standing, a roll down lays the block along z with its centre 1.5 away, at z −2.5.
		Assert.Equal(new Vector3(5, 1.7f, -2.5f), Get<Transform>("MainCube").position);
		Assert.Equal(1, Get<MainBox>("MainCube").longways);
		Assert.Equal(4, Box.steps);
		// A drag 25 pixels across and 10 down is not taken as a swipe, so the block and the move
		// label stay as they were.
		Host.SetMouse(500, 300, true, true, false);
		Host.Frame();
		Host.SetMouse(525, 310, false, false, true);
		Host.Run(1);
		Assert.Equal(new Vector3(5, 1.7f, -2.5f), Get<Transform>("MainCube").position);
		Assert.Equal("4", Get<GUIText>("Moves").text);
	}

	[Fact]
	public void BoundaryDropsTheBlockAndReloadsTheLevelAfterThreeSeconds()
	{
		PlayLevel(1);
		Do("swipe right", "swipe up");
		// Over the edge the block loses control, falls under gravity and input is turned off, so
		// the next swipe leaves it where it was.
		Assert.False(Box.control);
		Assert.True(Get<Rigidbody>("MainCube").useGravity);
		Assert.False(GameGUI_ipad.instance._screenManager.IsInputEnabled);
		Do("swipe left");
		Assert.Equal(new Vector3(3.5f, 1.7f, 1), Get<Transform>("MainCube").position);
		Do("wait 2");
		Assert.Equal(1, Box.steps);
		Do("wait 1");
		// The reload comes at three seconds, not two, and puts the block back standing at the
		// start with no moves.
		Assert.Equal(0, Box.steps);
		Assert.True(Box.control);
		Assert.Equal(new Vector3(2, 2.2f, 0), Get<Transform>("MainCube").position);
	}

	[Fact]
	public void LwDropsAStandingBlockButOnlySoundsUnderALyingOne()
	{
		PlayLevel(1);
		Do("swipe down", "swipe right");
		Assert.True(Box.control);
		// Lying across the LW tile only plays its sound; standing on it drops the block with the
		// boundary clip and the same three-second reload.
		Assert.Same(LevelHandler.Instance.LW, Get<AudioSource>("MainCube").clip);
		Do("swipe left", "swipe down");
		Assert.False(Box.control);
		Assert.Same(LevelHandler.Instance.boundry, Get<AudioSource>("MainCube").clip);
		Do("wait 3");
		Assert.Equal(0, Box.steps);
		Assert.True(Box.control);
	}

	[Fact]
	public void StandingOnACrossFlipsItAndTheHoleOpensTheLevelCompleteScreen()
	{
		PlayLevel(1);
		Do("swipe right", "swipe right");
		Assert.True(Box.crossstatus[0]);
		Do("swipe left", "swipe right");
		// Each time the block stands at x 5 on the cross, it toggles crossstatus[0].
		Assert.False(Box.crossstatus[0]);
		Do("swipe right", "swipe right");
		Assert.False(Box.control);
		Do("wait 1");
		// The level-complete screen comes between one and two seconds after the block stands on
		// the hole.
		Assert.Null(ScreenOf("SubScreenManager"));
		Do("wait 1");
		Assert.Equal("LevelCompleted", ScreenOf("SubScreenManager"));
		Assert.True(Box.levelcompletedflag);
	}

	[Fact]
	public void SplitTileSplitsAStandingBlockAndTheHalvesJoinSideBySide()
	{
		PlayLevel(3);
		Do("swipe up", "swipe up", "swipe left");
		Assert.True(Shown("MainCube"));
		Assert.False(Shown("SplitPopUp(Clone)"));
		Do("swipe left");
		Assert.False(Shown("MainCube"));
		// The halves appear five units apart in x, and the split pop-up holds input until a half
		// is touched.
		Assert.Equal(new Vector3(-8, 1.7f, 3), Get<Transform>("MainCube1").position);
		Assert.Equal(new Vector3(-13, 1.7f, 3), Get<Transform>("MainCube2").position);
		Assert.True(Shown("SplitPopUp(Clone)"));
		Assert.False(GameGUI_ipad.instance._screenManager.IsInputEnabled);
		Do("touch MainCube2");
		Assert.False(Shown("SplitPopUp(Clone)"));
		Assert.True(GameGUI_ipad.instance._screenManager.IsInputEnabled);
		Do("swipe right", "swipe right", "swipe right");
		// Touching MainCube2 selects it. Three rolls right take it from x −13 to −10, one unit
		// each, and the steps reach 4 + 3 = 7.
		Assert.Equal(new Vector3(-10, 1.7f, 3), Get<Transform>("MainCube2").position);
		Assert.Equal(7, Box.steps);
		Do("swipe right");
		Assert.False(Shown("MainCube1") || Shown("MainCube2"));
		// At x −9, next to MainCube1 at −8, the halves join into one block lying along x and
		// centred at −8.5; the next roll stands it at −8.5 + 1.5 = −7.
		Assert.Equal(new Vector3(-8.5f, 1.7f, 3), Get<Transform>("MainCube").position);
		Assert.Equal(2, Get<MainBox>("MainCube").longways);
		Do("swipe right");
		Assert.Equal(new Vector3(-7, 2.2f, 3), Get<Transform>("MainCube").position);
	}

	[Fact]
	public void SplitPopUpCloseGivesGamePlayItsInputBack()
	{
		PlayLevel(3);
		Do("swipe up", "swipe up", "swipe left", "swipe left");
		Do("tap Pause");
		// While the split pop-up is up, Pause opens nothing; after close, it opens the pause
		// screen.
		Assert.Null(ScreenOf("SubScreenManager"));
		Do("tap close");
		Assert.False(Shown("SplitPopUp(Clone)"));
		Do("tap Pause");
		Assert.Equal("Pause", ScreenOf("SubScreenManager"));
	}

	[Fact]
	public void PlateMovesTheBridgeOutAndBackAndTheGapDropsTheBlock()
	{
		PlayLevel(2);
		Vector3 piece1 = Get<Transform>("hiddenpath1").position, piece2 = Get<Transform>("hiddenpath2").position;
		Do("swipe down");
		Assert.True(Box.platestatus[0]);
		Assert.True(Get<AudioSource>("bridges").isPlaying);
		Do("wait 3");
		// Pressing the plate moves the two bridge pieces 0.3 down and one unit apart in z within
		// three seconds; releasing the plate brings them back.
		Assert.Equal(piece1 + new Vector3(0, -0.3f, 1), Get<Transform>("hiddenpath1").position);
		Assert.Equal(piece2 + new Vector3(0, -0.3f, -1), Get<Transform>("hiddenpath2").position);
		Do("swipe up", "swipe right", "swipe right");
		Assert.False(Box.control);
		Do("wait 3", "swipe down");
		Do("wait 3", "swipe up", "swipe down");
		Assert.False(Box.platestatus[0]);
		Do("wait 3");
		Assert.Equal(piece1, Get<Transform>("hiddenpath1").position);
		Assert.Equal(piece2, Get<Transform>("hiddenpath2").position);
	}

	[Fact]
	public void PlatePressDropsTheOtherHalfLeftOverABoundary()
	{
		PlayLevel(3);
		Do("swipe up", "swipe up", "swipe left", "swipe left", "touch MainCube2");
		// Moving MainCube1 to z 5 puts it over a boundary, so the plate pressed by MainCube2 drops
		// it, and after three seconds the level reloads with the whole block.
		Get<Transform>("MainCube1").position = new Vector3(-8, 1.7f, 5);
		Do("swipe down");
		Assert.True(Box.platestatus[0]);
		Assert.False(Box.control);
		Assert.True(Get<Rigidbody>("MainCube1").useGravity);
		Do("wait 3");
		Assert.True(Shown("MainCube"));
		Assert.Equal(0, Box.steps);
	}

	[Fact]
	public void PauseStopsTheGameUntilResumedAndOffersRetryHomeAndSound()
	{
		PlayLevel(1);
		Do("tap Pause");
		Assert.Equal("Pause", ScreenOf("SubScreenManager"));
		Do("swipe right", "tap Pause", "tap off");
		// A swipe while paused counts no move; both Resume and back on the pause screen return to
		// play.
		Assert.Equal(0, Box.steps);
		Assert.Equal(0, AudioListener.volume);
		Do("tap on", "tap Resume", "swipe right");
		Assert.Equal(1, Box.steps);
		Do("back");
		Assert.Equal("Pause", ScreenOf("SubScreenManager"));
		Do("back", "swipe left");
		Assert.Equal(2, Box.steps);
		Do("tap Pause", "tap Retry");
		Assert.True(Sent("Show_FullScreen_Ads 2"));
		Assert.Equal(0, Box.steps);
		Do("swipe right", "tap Pause", "tap Home");
		Assert.Equal("MainMenu", ScreenOf("ScreenManager"));
		// One full-screen ad request comes from Retry and one from Home, and the sound turned back
		// on in pause stays on.
		Assert.Equal(2, Host.Output.Count(l => l == "native: Show_FullScreen_Ads 2"));
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void LevelCompleteShowsMovesBestAndStarsUnlocksTheNextAndPlaysIt()
	{
		Launch();
		// Two extra moves before the four-move solution make 6, which earns two stars. The retry
		// with 4 moves earns three stars and a best of 4, which the later 6 keeps.
		Do("tap Play", "tap 1", "swipe right", "swipe left");
		Do(Level1Solution);
		Do("wait 3");
		Assert.Equal("Level - 1", Get<GUIText>("LevelNumber").text);
		Assert.Equal("6", Get<GUIText>("Moves").text);
		Assert.Equal("6", Get<GUIText>("BestMoves").text);
		Assert.Equal("Star1 Star2 NoStar3", string.Join(" ", new[] { "Star1", "Star2", "Star3", "NoStar1", "NoStar2", "NoStar3" }.Where(Shown)));
		Assert.True(LevelHandler.Instance._LevelStats[1].IsLevelUnclocked);
		Do("tap off");
		Assert.Equal(0, AudioListener.volume);
		Do("tap RetryButton");
		Assert.True(Sent("Show_FullScreen_Ads 3"));
		Do(Level1Solution);
		Do("wait 3");
		Assert.Equal("4", Get<GUIText>("BestMoves").text);
		Assert.True(Shown("Star3"));
		Do("tap RetryButton", "swipe right", "swipe left");
		Do(Level1Solution);
		Do("wait 3");
		Assert.Equal("4", Get<GUIText>("BestMoves").text);
		Do("tap NextButton");
		Assert.Equal("level5", Application.loadedLevelName);
		Do("wait 1");
		Assert.Equal(new Vector3(-9, 17, -13.7f), GameObject.Find("Main Camera").transform.position);
		Assert.False(GameGUI_ipad.instance.gui_loadlevel);
		Assert.Equal("2", Get<GUIText>("Level").text);
		// The two RetryButton taps and the one NextButton tap each sent a full-screen ad request.
		Assert.Equal(3, Host.Output.Count(l => l == "native: Show_FullScreen_Ads 3"));
	}

	[Fact]
	public void OnTheLastLevelNextRetriesAndBackGoesHome()
	{
		PlayLevel(3);
		Do(Level3Solution);
		Do("wait 3");
		Assert.Equal("All Levels Completed", Get<GUIText>("LevelCompletedText").text);
		Do("tap RetryButton");
		Assert.Equal("level9", Application.loadedLevelName);
		Assert.Equal(0, Box.steps);
		Assert.Equal("3", Get<GUIText>("Level").text);
		LevelHandler.Instance._LevelStats[2]._LevelStars.ForEach(s => s.IsRewarded = true);
		Do(Level3Solution);
		Do("wait 3", "back");
		Assert.Equal("MainMenu", ScreenOf("ScreenManager"));
		Assert.Equal(2, Host.Output.Count(l => l == "native: Show_FullScreen_Ads 3"));
	}

	[Fact]
	public void ProgressIsSavedAsJsonAndReadBackAtTheNextLaunch()
	{
		Launch();
		Do("tap Play", "tap 1");
		Do(Level1Solution);
		Do("wait 3");
		Assert.Contains("\"BestSteps\":4", PlayerPrefs.GetString("LevelInfo"));
		// Delivers a success answer to the level-complete screen's ClaimJLPointsCallBack. After
		// the relaunch, level 1's star Three reads as rewarded, level 2 is unlocked by the win but
		// has no reward, and level 3 stays locked.
		Do("send LevelCompleted ClaimJLPointsCallBack success");
		Launch();
		Assert.True(LevelHandler.Instance._LevelStats[0].IsRewarded(StarType.Three));
		Assert.False(LevelHandler.Instance._LevelStats[1].IsRewarded(StarType.One));
		Assert.True(LevelHandler.Instance._LevelStats[1].IsLevelUnclocked);
		Assert.False(LevelHandler.Instance._LevelStats[2].IsLevelUnclocked);
		Assert.Equal(4, LevelHandler.Instance._LevelStats[0].BestSteps);
		Do("tap Play");
		Assert.False(Shown("Lock2"));
		Assert.True(Shown("Lock3"));
	}
}
