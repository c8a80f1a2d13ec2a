/*
 * Tests how restored purchases mark level stars, the star thresholds and rewards in the level
 * stats, and how the reward pop-ups open, update their texts and close. The helpers build each
 * pop-up by hand: PopUp adds an animator, two buttons, the manager and its named text fields, then
 * runs one frame. AssertClosesAfterItsExit checks that a close call starts the exit animation,
 * disables the manager, and destroys the object between 0.3 and 0.4 seconds later.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 17 and 18: restored purchases, and the reward pop-ups that the host opens and
/// answers; and the level stats' rules behind the stars and rewards.</summary>
public class PopUpTests : GameTest
{
	/// <summary>
	/// Levels are 1-based here, so Rewarded(1) reads the flags of _LevelStats[0], one flag per
	/// star.
	/// </summary>
	static bool[] Rewarded(int level)
	{
		return LevelHandler.Instance._LevelStats[level - 1]._LevelStars.ConvertAll(s => s.IsRewarded).ToArray();
	}

	[Fact]
	public void RestoredPurchasesMarkTheStarsOfTheLevelTheyName()
	{
		Launch();
		// Each of these failure statuses must leave every star of level 1 unrewarded, as the next
		// assertion checks.
		foreach (string status in new[] { "false", "error", "cancel" })
		{
			Do("send MainMenu OnRestoreTransactionCallBack " + status);
		}
		Assert.Equal(new[] { false, false, false }, Rewarded(1));
		// The entry without an activity must be skipped, and the one naming level 1 with "2" must
		// mark only the first two stars.
		Do("send MainMenu OnRestoreTransactionCallBack [{\"activity\":\"" + ActivityName() + " 1 2\"},{\"other\":\"x\"}]");
		Assert.Equal(new[] { true, true, false }, Rewarded(1));
		Do("tap Play", "tap 1");
		Do(Level1Solution);
		// The restore is sent to the level-completed screen after finishing level 1; it must mark
		// all of level 2 and leave level 1 as it was.
		Do("wait 3", "send LevelCompleted OnRestoreTransactionCallBack [{\"activity\":\"" + ActivityName() + " 2 3\"}]");
		Assert.Equal(new[] { true, true, true }, Rewarded(2));
		Assert.Equal(new[] { true, true, false }, Rewarded(1));
	}

	[Fact]
	public void StarsFollowTheThresholdsAndRewardsAddUpTheUnclaimedOnes()
	{
		Launch();
		LevelStats stats = LevelHandler.Instance._LevelStats[0];
		// The expected thresholds are 4 moves or fewer for three stars, 5 to 8 for two, and 9 for
		// one.
		Assert.Equal(StarType.Three, stats.CheckStarOnlevelCompletion(4));
		Assert.Equal(StarType.Two, stats.CheckStarOnlevelCompletion(5));
		Assert.Equal(StarType.Two, stats.CheckStarOnlevelCompletion(8));
		Assert.Equal(StarType.One, stats.CheckStarOnlevelCompletion(9));
		// With nothing claimed, three stars pay 35; after the first star is claimed, two stars pay
		// only 10, and one star pays 0.
		Assert.Equal(35, stats.GetReward(StarType.Three));
		stats._LevelStars[0].IsRewarded = true;
		Assert.Equal(10, stats.GetReward(StarType.Two));
		Assert.Equal(0, stats.GetReward(StarType.One));
		Assert.Equal(20, stats.GetSelectedReward(3));
		Assert.Equal(0, stats.GetSelectedReward(4));
	}

	/// <summary>The object the pop-ups' requests go through, without the menu that would quit on back.</summary>
	static void NativeSide()
	{
		new GameObject("ExternalInterfaceHandler").AddComponent<ExternalInterfaceHandler>();
	}

	/// <summary>A pop-up as the host opens it: the manager with its animator, two buttons and texts.</summary>
	static T PopUp<T>(params string[] textFields) where T : MonoBehaviour
	{
		GameObject popUp = new GameObject(typeof(T).Name);
		Animator animator = popUp.AddComponent<Animator>();
		// The buttons are parented before AddComponent<T>, because adding the manager runs its
		// Awake at once and it should find them as children.
		for (int i = 0; i < 2; i++)
		{
			GameObject button = new GameObject("Button" + i);
			button.transform.parent = popUp.transform;
			button.AddComponent<Button>();
		}
		T manager = popUp.AddComponent<T>();
		// Fields are set by name after the manager exists but before Host.Frame, so its Start sees
		// them.
		World.Set(manager, "_Animator", animator);
		foreach (string field in textFields)
		{
			GameObject text = new GameObject(field);
			text.transform.parent = popUp.transform;
			World.Set(manager, field, text.AddComponent<Text>());
		}
		Host.Frame();
		return manager;
	}

	static void AssertClosesAfterItsExit(MonoBehaviour popUp, Action close)
	{
		close();
		Assert.True(popUp.GetComponent<Animator>().GetBool("IsExiting"));
		Assert.False(popUp.enabled);
		// The object must still exist after 0.3 seconds and be gone after 0.4 seconds in total.
		Host.Run(0.3f);
		Assert.True(popUp != null);
		Host.Run(0.1f);
		Assert.True(popUp == null);
	}

	[Fact]
	public void CancelOrBackStartsTheExitAndThePopUpGoesAfterIt()
	{
		NativeSide();
		NormalPopUpGUIItemsManager normal = PopUp<NormalPopUpGUIItemsManager>("_TotalWalletPoints");
		// With the Success type, cancelling must also send the full-screen ad request checked
		// below.
		World.Set(normal, "_PopUpType", NormalPopUpGUIItemsManager.JLPopUpType.Success);
		AssertClosesAfterItsExit(normal, normal.OnCancel);
		Assert.True(Sent("Show_DirectFullScreen_Ads 100"));
		PlayerProfileGUIItemsManager profile = PopUp<PlayerProfileGUIItemsManager>("_TotalWalletPoints");
		profile.gameObject.SendMessage("TotalWalletAmountCallBack", "7");
		AssertClosesAfterItsExit(profile, () => { Host.PressKey(KeyCode.Escape); Host.Frame(); });
		JustLootSignGUIitemsManager sign = PopUp<JustLootSignGUIitemsManager>();
		AssertClosesAfterItsExit(sign, () => sign.gameObject.SendMessage("SignInCallBack", "success"));
		LosingPointsNotSignedInGUIItemsManager notSignedIn = PopUp<LosingPointsNotSignedInGUIItemsManager>();
		AssertClosesAfterItsExit(notSignedIn, notSignedIn.OnDontRemind);
		// Don't-remind must store 1 under this key, and the signed-in pop-up must store it under
		// its own key.
		Assert.Equal(1, PlayerPrefs.GetInt("JLDontRemindMissingOutPopUp"));
		LosingPointsOnSignedInGUIItemsManager signedIn = PopUp<LosingPointsOnSignedInGUIItemsManager>("_LootPoints");
		AssertClosesAfterItsExit(signedIn, signedIn.OnDontRemindMe);
		Assert.Equal(1, PlayerPrefs.GetInt("JustLootDontRemindClaimPopUp"));
	}

	[Fact]
	public void WalletAndLootMessagesSetTheirTextShrinkingTheFontFromFiveDigits()
	{
		NativeSide();
		NormalPopUpGUIItemsManager normal = PopUp<NormalPopUpGUIItemsManager>("_TotalWalletPoints");
		// The first button stays locked and back is ignored until the wallet answer arrives.
		Assert.False(normal.GetComponentsInChildren<Button>()[0].interactable);
		Do("back");
		Assert.True(normal != null && !normal.GetComponent<Animator>().GetBool("IsExiting"));
		normal.gameObject.SendMessage("TotalWalletAmountCallBack", "12345");
		Text wallet = normal.GetComponentsInChildren<Text>()[0];
		Assert.Equal("12345", wallet.text);
		// Five digits shrink the font to 12, and a non-numeric answer shows dashes instead.
		Assert.Equal(12, wallet.fontSize);
		Assert.True(normal.enabled && normal.GetComponentsInChildren<Button>()[1].interactable);
		normal.gameObject.SendMessage("TotalWalletAmountCallBack", "points");
		Assert.Equal("------", wallet.text);
		PlayerProfileGUIItemsManager profile = PopUp<PlayerProfileGUIItemsManager>("_TotalLootPoints", "_TotalWalletPoints");
		profile.gameObject.SendMessage("TotalLootPointsCallBack", "123456");
		profile.gameObject.SendMessage("TotalWalletAmountCallBack", "1234");
		Text[] texts = profile.GetComponentsInChildren<Text>();
		// texts[0] is the loot text because it was created first; six digits give 11 and four
		// digits give 14.
		Assert.Equal(11, texts[0].fontSize);
		Assert.Equal(14, texts[1].fontSize);
		Assert.Equal("1234", texts[1].text);
	}

	[Fact]
	public void ClaimNowLocksTheButtonsUntilItsAnswerClosesThePopUp()
	{
		NativeSide();
		LosingPointsOnSignedInGUIItemsManager signedIn = PopUp<LosingPointsOnSignedInGUIItemsManager>("_LootPoints");
		signedIn.OnClaimNow();
		// Claim-now must disable the manager and lock the first button, so back must not start the
		// exit.
		Assert.False(signedIn.enabled || signedIn.GetComponentsInChildren<Button>()[0].interactable);
		Do("back");
		Assert.False(signedIn.GetComponent<Animator>().GetBool("IsExiting"));
		AssertClosesAfterItsExit(signedIn, () => signedIn.gameObject.SendMessage("ClaimNowCallBack", "success"));
	}
}
