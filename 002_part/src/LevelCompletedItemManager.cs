using UnityEngine;
using System.Collections.Generic;
using CJSON;

public class LevelCompletedItemManager : GUIItemsManager {
	
    #region VARIABLES
    public GUIText _CurrentMovesText;
	public GUIText _BestMovesText;

	[SerializeField]
	GUIItemText _LevelCompletedText;

	[SerializeField]
	GUIItemButton _NextButton;

	[SerializeField]
	GUIItemText _NextText;

	[SerializeField]
	GUIItemButton _RetryButton;

	[SerializeField]
	GUIItemText _RetryText;
 
	public GUIItemImage[] ActiveStars;
	public GUIItemImage[] DeactiveStars;
 	public GUIItemImage[] _ImgUnLockedJustLoot;
 	public GUIItemImage[] _ImgJustLootClaimedStamp;
	public GUIText _TeEarnMorepointinNextLevel;
	public GUIText _TePointsEarned;
	public GUIText _TePointsEarnedSuccessful;
	public GUIText _TeTotalRewards;
	public GUIText _TeLevelNumber;
	public GameObject _GoJLTexture;
	public GUIItemButton _BuJustLootClaim;
	public GUIItemText[] JLPointsTexts;
	private Boxactivity controlscript;

	private int miCurrentLevel;
	private int miCurrentSteps ;
	private int miBestSteps;

	private StarType AchievedStar;

	private bool isJLRewarded;

	private bool _IsFullAdsRequired;

	private int JLRewardAmount;

	private string clickedButtonName = string.Empty;
    #endregion


    #region UNITY_METHODS

    // Use this for initialization
    void Start()
    {
        Init();
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.RateApplication, string.Empty, null);
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.GoogleAnalyticsScreen, "GameOverScreen", null);

		if(GameObject.Find("split") == null){
			controlscript = GameObject.Find("MainCube").GetComponent<Boxactivity>();
		}else{
			controlscript = GameObject.Find("bridge").GetComponent<Boxactivity>();
		}
		
		// Input stays off until the exit animation finishes and OnExitAnimationCompleted turns it
		// back on.
		GameGUI_ipad.instance._screenManager.GetComponent<ScreenManager>().DisableInput();


		miCurrentLevel = LevelHandler.Instance._CurrentLevelNo;

		_TeLevelNumber.text = "Level - "+miCurrentLevel;

		// _CurrentLevelNo is 1-based. On the last level the Next button takes the Retry names, so
		// pressing it retries, and Retry itself is hidden.
		if(miCurrentLevel >= LevelHandler.Instance._LevelStats.Count){
			_NextButton.gameObject.name = _RetryButton.gameObject.name;
			_NextText.gameObject.name = _RetryText.gameObject.name;

			_RetryButton.gameObject.SetActive(false);
			_RetryText.gameObject.SetActive(false);
			_LevelCompletedText.GetComponent<GUIText>().text = "All Levels Completed";
		}


		// The star must be set before CheckJLStatus, which reads AchievedStar. Index level-1 means
		// the level number must be at least 1.
		AchievedStar = LevelHandler.Instance._LevelStats[miCurrentLevel-1].CheckStarOnlevelCompletion(controlscript.steps);
		
		CheckJLStatus();
		
		miCurrentSteps = controlscript.steps;
		
		// The returned best already includes this run.
		miBestSteps = LevelHandler.Instance._LevelStats[miCurrentLevel-1].UpdateBestSteps(miCurrentSteps);

		
		_CurrentMovesText.text = string.Concat(miCurrentSteps+"");
		_BestMovesText.text = string.Concat(miBestSteps+"");

		// Unlock the next level
		if(miCurrentLevel < LevelHandler.Instance._LevelStats.Count){
			// Index miCurrentLevel is the next level because numbers are 1-based. The setter also
			// saves.
			LevelHandler.Instance._LevelStats[miCurrentLevel].IsLevelUnclocked = true;
		}
		
		ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, string.Empty, null);
	}


	/// <summary>
	/// Raises the entry animation completed event.
	/// </summary>
	public override void OnEntryAnimationCompleted ()
	{
		// Activate Full ScreenAds if exist
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;

	}
	
	/// <summary>
	/// Raises the exit animation completed event.
	/// </summary>
	public override void OnExitAnimationCompleted ()
	{
		GameGUI_ipad.instance._screenManager.GetComponent<ScreenManager>().EnableInput();
	}

	void RewadValueEvaluate(StarType pstar)
	{
		switch(pstar)
		{
			case StarType.One:
				break;
			case StarType.Two:
				break;
			case StarType.Three:
				break;
		}
	}
	/// <summary>
	/// Raises the selected event event.
	/// </summary>
	/// <param name="item">Item.</param>
	public override void OnSelectedEvent(GUIItem item)
	{
		// The name is remembered so a claim callback can replay this button's action later.
		clickedButtonName = item.name;
        if (item.name == "NextButton")
        {
			ButtonEvent("NextButton");
        }
		if (item.name == "RetryButton")
        {
			ButtonEvent("RetryButton");
        }
		if (item.name == "HomeButton")
        {
			ButtonEvent("HomeButton");
        }
		if (item.name == "on")
        {
			GameGUI_ipad.instance.Playsound();
        }
		if (item.name == "off")
        {
			GameGUI_ipad.instance.StopSound();
        }
		if (item.name == "JL_ClaimButton")
        {
			string e1 = "BoxRoll3D "+LevelHandler.Instance._CurrentLevelNo+" "+ ((int)(AchievedStar)) +"_"+ JLRewardAmount;
        }
	}

	/// <summary>
	/// Raises the status of the sign in callback event.
	/// </summary>
	/// <param name="pResponse">P response.</param>
	void OnSignInStatusCallBack(string pResponse)
    {
        
    }

	/// <summary>
	/// Raises the losing points not signed in pop up call back event.
	/// </summary>
	/// <param name="pResponse">P response.</param>
	void OnLosingPointsNotSignedInPopUpCallBack(string pResponse)
    {
        
    }

	/// <summary>
	/// Raises the restore transaction call back event.
	/// </summary>
	/// <param name="pStatus">P status.</param>
	void OnRestoreTransactionCallBack(string pStatus)
	{
		// If the result is false then enable the Back and Claim Button
		if(pStatus.Equals("false") || pStatus.Equals("error") || pStatus.Equals("cancel")){
			EnableAllButtons();
		}else{
			// If the Result is true, then the Loot Transaction is from earlier purchases
			// So, update the LevelUnlocked preferences and verify the losing point purchases
			string restoreValue = string.Empty;
			// On success pStatus is a JSON array. Items whose "activity" text does not start with
			// "BoxRoll3D" are skipped.
			List<JSONObject> restoreResults = new JSONObject(pStatus).list;
			foreach(JSONObject result in restoreResults){
				if(result.GetField("activity") != null){
					
					restoreValue = result.GetField("activity").ToString();
					string[] _JLTokens = restoreValue.Split(' ');
					if(! _JLTokens[0].Equals("BoxRoll3D")){
						continue;
					}
					foreach(LevelStar star in LevelHandler.Instance._LevelStats[int.Parse(_JLTokens[1])-1]._LevelStars){
						if(int.Parse(_JLTokens[2]) == 3){
							star.IsRewarded = true;
						}else if (int.Parse(_JLTokens[2])== 2 && star.StartType != StarType.Three){
							star.IsRewarded = true;
						}else if(star.StartType == StarType.One){
							star.IsRewarded = true;
						}
					}
				}
			}
		}
		// Claim state is recomputed after a restore. If the star is already rewarded, the button
		// that started the claim is run.
		CheckJLStatus();
		
		if(! isJLRewarded){
			string e1 = "BoxRoll3D "+LevelHandler.Instance._CurrentLevelNo+" "+ ((int)(AchievedStar)) +"_"+ JLRewardAmount;
			
		}else{
			EnableAllButtons();
			ButtonEvent(clickedButtonName);
		}
	}

	/// <summary>
	/// Raises the losing sign in popup event.
	/// </summary>
	/// <param name="pResponse">P response.</param>
	void OnLosingSignInPopup(string pResponse)
	{
		if(pResponse.Equals("success")){
			// If the loosing Points are signed in, just update the LevelHandler Data
			UpdateLevelHandlerStarStatus();

			CheckJLStatus();
			
		}else{
			EnableAllButtons();
			ButtonEvent(clickedButtonName);
		}
	}

	/// <summary>
	/// Raises the claim JL points call back event.
	/// </summary>
	/// <param name="pResponse">P response.</param>
	void ClaimJLPointsCallBack(string pResponse)
	{
		if(pResponse.Equals("success")){
			UpdateLevelHandlerStarStatus();
			
			CheckJLStatus();
		}else{
			ButtonEvent(clickedButtonName);
			EnableAllButtons();
		}
	}

	/// <summary>
	/// Raises the claim success call back event.
	/// </summary>
	/// <param name="pResponse">P response.</param>
	void ClaimSuccessCallBack(string pResponse)
	{
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.GoogleAnalyticsEvent, "JL_"+((int)AchievedStar)+"StarClaim_Level"+miCurrentLevel, null);
		_IsFullAdsRequired = true;
		EnableAllButtons();
		ButtonEvent(clickedButtonName);
	}

	/// <summary>
	/// Updates the star status for Each Star in LevelHandler
	/// </summary>
	void UpdateLevelHandlerStarStatus(){
		// Loop through all of the Stars in Level Handler and update the Star Status
		foreach(LevelStar star in LevelHandler.Instance._LevelStats[LevelHandler.Instance._CurrentLevelNo-1]._LevelStars){
			// Three marks every star. Otherwise star One is always marked, and star Two is marked
			// only when Two was achieved.
			print(string.Concat(""+AchievedStar+" Star Val : "+star.StartType));

			if(AchievedStar == StarType.Three){
				star.IsRewarded = true;
			}else if(star.StartType == StarType.Two && AchievedStar == StarType.Two){
				if(star.StartType != StarType.Three){
					star.IsRewarded = true;
				}
			}else if(star.StartType == StarType.One){
				star.IsRewarded = true;
			}
		}
	}

	/// <summary>
	/// Checks the JL reward.
	/// </summary>
	void CheckJLReward(){
		bool isToCheckSignIn = false;
		foreach(LevelStar star in LevelHandler.Instance._LevelStats[LevelHandler.Instance._CurrentLevelNo-1]._LevelStars){
			
			// A claim is only started when there are unclaimed points and the achieved star's own
			// entry is unclaimed. Otherwise the button action runs at once.
			if(JLRewardAmount > 0 && !star.IsRewarded){
				if(star.StartType == AchievedStar){
					isToCheckSignIn = true;
					string e1 = "BoxRoll3D "+LevelHandler.Instance._CurrentLevelNo+" "+ ((int)(AchievedStar)) +"_"+ JLRewardAmount;
				}
			}
		}
		if(! isToCheckSignIn){
			ButtonEvent(clickedButtonName);
			EnableAllButtons();
		}
	}


	void  Update ()
	{
		if(Input.GetKeyDown(KeyCode.Escape) && _IsButtonsEnabled)
		{
			// Escape acts as Home, once a press, as the Home button does.
			clickedButtonName = "HomeButton";
			ButtonEvent("HomeButton");
		}
	}

	/// <summary>
	/// Buttons the event.
	/// </summary>
	/// <param name="name">Name.</param>
	private void ButtonEvent(string name)
	{
		if (name.Equals("NextButton"))
		{
			_screenManager.LoadScreen("Empty");
			GameGUI_ipad.instance.NextLevel();
			EventManager.RetryTrigger();
			
		}
		if (name.Equals("RetryButton"))
		{
			_screenManager.LoadScreen("Empty");
			GameGUI_ipad.instance.Replay();
			EventManager.RetryTrigger();
		}
		if (name.Equals("HomeButton"))
		{
			_screenManager.LoadScreen("Empty");
			GameGUI_ipad.instance.Home();
			GameGUI_ipad.instance._screenManager.GetComponent<ScreenManager>().LoadScreen("MainMenu");
			EventManager.RetryTrigger();
		}

		// The full-screen ad is skipped once a claim has succeeded on this screen.
		if(! _IsFullAdsRequired){
			ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, "3", null);
		}
	}

	void CheckJLStatus(){

		// Only the achieved star's claim flag decides the "claimed" layout.
		isJLRewarded = LevelHandler.Instance._LevelStats[miCurrentLevel - 1].IsRewarded (AchievedStar);
		JLRewardAmount = 0;
		// The amount counts only unclaimed stars up to the achieved one, so it can be 0.
		JLRewardAmount = LevelHandler.Instance._LevelStats[miCurrentLevel-1].GetReward(AchievedStar);
		if(isJLRewarded){
			_TePointsEarnedSuccessful.gameObject.SetActive(true);
			_TePointsEarned.gameObject.SetActive(false);
			_BuJustLootClaim.gameObject.SetActive(false);
			_TeTotalRewards.gameObject.SetActive(false);
			_GoJLTexture.SetActive(false);
			switch(AchievedStar){
			case StarType.Three:
				_TeEarnMorepointinNextLevel.text = "EARN MORE JL POINTS FOR NEW LEVELS";
				_TePointsEarnedSuccessful.text = "MAXIMUM POINTS CLAIMED";
				break;
			default:
				if(LevelHandler.Instance._LevelStats[miCurrentLevel-1].IsRewarded(StarType.Three)){
					_TeEarnMorepointinNextLevel.text = "EARN MORE JL POINTS FOR NEW STAR";
					_TePointsEarnedSuccessful.text = "MAXIMUM POINTS CLAIMED";
				}else{
					_TeEarnMorepointinNextLevel.text = "EARN MORE JL POINTS FOR NEW STAR";
					_TePointsEarnedSuccessful.text = "POINTS CLAIMED SUCCESSFULLY!!!";
				}
				break;
			}
			
		}else{
			_TePointsEarnedSuccessful.gameObject.SetActive(false);
		}
		// There are three slots, and as many active as AchievedStar's int value. The ActiveStars,
		// DeactiveStars and stamp arrays need at least three entries.
		for(int i = 0; i<3; i++)
		{
			Debug.Log("AchievedStar "+AchievedStar);
			if(i < ((int)AchievedStar)){
				ActiveStars[i].gameObject.SetActive(true);
				DeactiveStars[i].gameObject.SetActive(false);
			}else{
				ActiveStars[i].gameObject.SetActive(false);
				DeactiveStars[i].gameObject.SetActive(true);
			}
			switch(i){
			case 0:
				IsRewardEnabled(i, LevelHandler.Instance._LevelStats[miCurrentLevel-1].IsRewarded(StarType.One ));
				break;
			case 1:
				IsRewardEnabled(i, LevelHandler.Instance._LevelStats[miCurrentLevel-1].IsRewarded(StarType.Two ));
				break;
			case 2:
				IsRewardEnabled(i, LevelHandler.Instance._LevelStats[miCurrentLevel-1].IsRewarded(StarType.Three ));
				break;
			}
			
		}
	}


	/// <summary>
	/// Sets the reward.
	/// </summary>
	/// <param name="pi">The index.</param>
	private void IsRewardEnabled(int pi, bool pbool){
		// This only turns the claimed stamp on and never hides it when the flag is false.
		if(pbool){
			_ImgJustLootClaimedStamp[pi].gameObject.SetActive(true);
			JLPointsTexts[pi].gameObject.SetActive(false);
			_ImgUnLockedJustLoot[pi].gameObject.SetActive(true);
		}
	}
    #endregion
    #region ABSTRACT_IMPLEMENTATIONS

    #endregion
}
