/*
 * Drives the menus through GameTest's helpers. Launch restarts on the same prefs, Do runs Session
 * commands, ScreenOf names the last child of a screen manager, and Sent looks for the "native: "
 * line the plug-in prints for each request. The plug-in answers at the next frame, so a test that
 * must see the state before the answer taps with Session.Tap and steps Host.Frame itself.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 1 to 8: the launch, the main menu, sound, sign-in, remove ads, quit, help and
/// level selection.</summary>
public class MenuTests : GameTest
{
	[Fact]
	public void LaunchScreenSendsInitializeThenSignInAndTheAnswerOpensTheMenu()
	{
		Host.Reset(true);
		World.Register();
		// Host.Boot rather than Launch, so the launch screen can be watched before it moves on;
		// SignIn must not be sent in the first two frames.
		Host.Boot();
		Host.Frames(2);
		Assert.Equal("LaunchScreen", ScreenOf("ScreenManager"));
		Assert.False(Sent("SignIn "));
		Host.Run(1);
		// The SignIn line has to come directly after the Initialize line in the output.
		Assert.Equal(Host.Output.IndexOf("native: Initialize ") + 1, Host.Output.IndexOf("native: SignIn "));
		Assert.Equal("MainMenu", ScreenOf("ScreenManager"));
		Assert.True(ExternalInterfaceHandler.Instance.IsUserSignedIn);
	}

	[Theory]
	[InlineData(eEXTERNAL_Build_Type.Free, "RemoveAds SignInButton SignInStatus SignInLogo")]
	[InlineData(eEXTERNAL_Build_Type.Premium, "SignInButton SignInStatus SignInLogo")]
	[InlineData(eEXTERNAL_Build_Type.Custom, "SignInButton SignInStatus SignInLogo")]
	[InlineData(eEXTERNAL_Build_Type.CustomWithQuit, "ReturnToMenu")]
	[InlineData(eEXTERNAL_Build_Type.CustomWithIAP, "")]
	public void MenuShowsTheItemsOfItsBuildTypeAndPlaysItsMusic(eEXTERNAL_Build_Type build, string shown)
	{
		Launch(build);
		string[] optional = { "RemoveAds", "ReturnToMenu", "SignInButton", "SignInStatus", "SignInLogo" };
		// Where keeps the order of optional, so each expected string lists its names in that
		// order; CustomWithIAP shows none of them.
		Assert.Equal(shown, string.Join(" ", optional.Where(Shown)));
		Assert.True(Sent("GoogleAnalyticsScreen HomeScreen"));
		AudioSource music = Get<AudioSource>("GameGUI");
		Assert.Same(LevelHandler.Instance.menu_bg, music.clip);
		Assert.True(music.isPlaying);
	}

	[Fact]
	public void SoundItemsSetTheVolumeAndTheMenuRestoresTheChoice()
	{
		Launch();
		Do("tap off");
		Assert.Equal(0, AudioListener.volume);
		Do("tap Help", "tap Home");
		Assert.Equal("MainMenu", ScreenOf("ScreenManager"));
		Assert.Equal(0, AudioListener.volume);
		// The mute has to come back on a new launch, not only after a change of screen.
		Launch();
		Assert.Equal(0, AudioListener.volume);
		Do("tap on");
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void SignInButtonWaitsForTheAnswerAndShowsTheNextAction()
	{
		Launch();
		MainMenuItemManager menu = Get<MainMenuItemManager>("MainMenu");
		// The user is signed in since launch, so this tap sends SignOut and keeps the buttons
		// locked until the answer arrives one frame later.
		Session.Tap("SignInButton");
		Assert.False(menu._IsButtonsEnabled);
		Assert.True(Sent("SignOut "));
		Host.Frame();
		Assert.True(menu._IsButtonsEnabled);
		Assert.False(ExternalInterfaceHandler.Instance.IsUserSignedIn);
		Assert.Equal("Sign In", Get<GUIText>("SignInStatus").text);
		Do("tap SignInButton");
		Assert.Equal("Sign Out", Get<GUIText>("SignInStatus").text);
	}

	[Fact]
	public void RemoveAdsChangesNothingUnpaidAndHidesForGoodOncePaid()
	{
		Launch();
		Do("tap RemoveAds");
		Assert.True(Sent("InAppNonConsumable 1"));
		Assert.True(Shown("RemoveAds"));
		Assert.Equal(0, PlayerPrefs.GetInt("RemoveAds"));
		// The first tap got "false" back and changed nothing. From here the plug-in answers
		// product "1" as paid, and the saved RemoveAds of 1 keeps the item hidden after a
		// relaunch.
		NativePlugin.MarkPaidForTest("1");
		Do("tap RemoveAds");
		Assert.False(Shown("RemoveAds"));
		Assert.Equal(1, PlayerPrefs.GetInt("RemoveAds"));
		Launch();
		Assert.False(Shown("RemoveAds"));
	}

	[Fact]
	public void BackKeyOrReturnToMenuQuits()
	{
		Launch();
		Do("back");
		Assert.True(Sent("ApplicationQuit "));
		Assert.True(Host.HasQuit);
		// Launch resets HasQuit, so the second check starts from a running player.
		Launch(eEXTERNAL_Build_Type.CustomWithQuit);
		Assert.False(Host.HasQuit);
		Do("tap ReturnToMenu");
		Assert.True(Host.HasQuit);
	}

	[Fact]
	public void HelpTurnsItsTwoPagesAndGoesHome()
	{
		Launch();
		Do("tap Help");
		Assert.Equal("Page1 Next Home", string.Join(" ", new[] { "Page1", "Page2", "Next", "Previous", "Home" }.Where(Shown)));
		Do("tap Next");
		Assert.Equal("Page2 Previous Home", string.Join(" ", new[] { "Page1", "Page2", "Next", "Previous", "Home" }.Where(Shown)));
		Do("tap Previous");
		Assert.True(Shown("Page1") && Shown("Next") && !Shown("Page2") && !Shown("Previous"));
		Do("tap Home");
		Assert.Equal("MainMenu", ScreenOf("ScreenManager"));
		// On the help screen, back returns to the menu instead of quitting as it does on the menu.
		Do("tap Help", "back");
		Assert.Equal("MainMenu", ScreenOf("ScreenManager"));
		Assert.False(Host.HasQuit);
	}

	[Fact]
	public void SelectionLocksLevelsAndPlaysOnlyUnlockedOnes()
	{
		Launch();
		// Even with the first level's flag cleared, only Lock2 and Lock3 show, and level 1 still
		// plays.
		LevelHandler.Instance._LevelStats[0].IsLevelUnclocked = false;
		Do("tap Play");
		Assert.Equal("SelectionScreen", ScreenOf("ScreenManager"));
		Assert.Equal("1 2 3", string.Join(" ", Enumerable.Range(1, 10).Where(n => Shown(n.ToString())).Select(n => Get<GUIText>(n.ToString()).text)));
		Assert.Equal("Lock2 Lock3", string.Join(" ", Enumerable.Range(1, 10).Select(n => "Lock" + n).Where(Shown)));
		Assert.False(Shown("Prev") || Shown("Next"));
		Do("tap 2");
		Assert.Equal("SelectionScreen", ScreenOf("ScreenManager"));
		Do("back");
		Assert.Equal("MainMenu", ScreenOf("ScreenManager"));
		Do("tap Play", "tap 1");
		Assert.True(Sent("GoogleAnalyticsEvent Levels_OnPlay_Level1"));
		Assert.Equal("level1", Application.loadedLevelName);
	}

	[Fact]
	public void SelectionTurnsPagesAndStopsAtTheEnds()
	{
		Launch();
		// Nine more levels numbered 4 to 12 make twelve. With ten slots a page, page two shows 11
		// and 12, and the slot named "2" plays level 12.
		LevelHandler.Instance._LevelStats.AddRange(Enumerable.Range(4, 9).Select(n => World.Stats(n, 1, true, 1, 2)));
		Do("tap Play");
		Assert.True(Shown("Next") && !Shown("Prev"));
		Do("tap Next");
		Assert.True(Shown("Prev") && !Shown("Next"));
		Assert.Equal("11 12", string.Join(" ", Enumerable.Range(1, 10).Where(n => Shown(n.ToString())).Select(n => Get<GUIText>(n.ToString()).text)));
		SelectionItemManager selection = Get<SelectionItemManager>("SelectionScreen");
		GUIItemButton prev = Get<GUIItemButton>("Prev");
		selection.OnSelectedEvent(prev);
		// The second Prev, on the first page, must leave the selection there.
		selection.OnSelectedEvent(prev);
		Assert.True(Shown("Next") && !Shown("Prev"));
		Assert.Equal("1", Get<GUIText>("1").text);
		Do("tap Next", "tap 2");
		Assert.Equal("Levels_OnPlay_Level12", Host.Output.Last(l => l.Contains("Levels_OnPlay")).Split(' ').Last());
	}
}
