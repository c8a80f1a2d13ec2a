/*
 * Runs the main menu screen. Awake sets full-screen background ads, hides buttons by build type
 * and purchase state, and applies the stored sound setting. Start then reports the screen to
 * analytics and starts the menu music. Button presses are routed by GUIItem name. Sign-in,
 * sign-out and purchase requests go through ExternalInterfaceHandler, whose callbacks re-enable
 * the buttons and then update the sign-in label or record the purchase.
 */
using UnityEngine;
using CJSON;
public class MainMenuItemManager : GUIItemsManager
{
		[SerializeField]
		private GUIText Name;
		[SerializeField]
		private GUIItemImage mGoogleLogoImage;
		[SerializeField]
		private GUIItemButton mGoogleSignInButton;
		[SerializeField]
		private GUIItemText mGoogleStatusText;
		static int IsOnlaunchJLSignUpActivated = 0;

		public GameObject _RemoveAds;
		public GameObject _ReturnToMenu;
		public GameObject _signinStatus;
		public GameObject _signinButton;
		public GameObject _googleLogo;

		private bool mIsFromButton;


		void Awake ()
		{
				ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
				// Custom runs before CheckIsAdsRemoved; both only hide objects, so a purchase can
				// hide RemoveAds even in builds that show it.
				Custom ();
				CheckIsAdsRemoved ();
				SoundInit ();
		}

		void SoundInit ()
		{
				// A missing "sond" key reads as 0, so sound plays by default. Values other than 0
				// and 1 leave the sound as it is.
				switch (PlayerPrefs.GetInt("sond")) {
				case 0:
						GameGUI_ipad.instance.Playsound ();	

						break;
				case 1:
						GameGUI_ipad.instance.StopSound ();	

						break;
	
				}
		}
		void Start ()
		{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.GoogleAnalyticsScreen, "HomeScreen", null);
				Init ();
		
	
		GameGUI_ipad.instance.PlayMenuBgSound ();
	
		GameGUI_ipad.instance.DesableMainCamera ();
	
		
		}
		void Custom ()
		{
				// Only CustomWithQuit turns ReturnToMenu on. Build types without a case keep the
				// objects as the scene set them.
				switch (ExternalInterfaceHandler.Instance.BuildType) {
				case eEXTERNAL_Build_Type.Free:
						_ReturnToMenu.SetActive (false);
						break;

				case eEXTERNAL_Build_Type.Premium:
						_ReturnToMenu.SetActive (false);
						_RemoveAds.SetActive (false);
						break;

				case eEXTERNAL_Build_Type.Custom:
						_RemoveAds.SetActive (false);
						_ReturnToMenu.SetActive (false);
						break;

				case eEXTERNAL_Build_Type.CustomWithQuit:
						_RemoveAds.SetActive (false);
						_ReturnToMenu.SetActive (true);
						_signinButton.SetActive (false);
						_signinStatus.SetActive (false);
						_googleLogo.SetActive (false);
						break;

				case eEXTERNAL_Build_Type.CustomWithIAP:
						_RemoveAds.SetActive (false);
						_ReturnToMenu.SetActive (false);
						_signinButton.SetActive (false);
						_signinStatus.SetActive (false);
						_googleLogo.SetActive (false);
						break;

				}
		}
		public void CheckIsAdsRemoved ()
		{
				// Only the exact value 1, written after a successful purchase, hides the button.
				// Awake checks it too, so this persists across launches.
				if (PlayerPrefs.GetInt ("RemoveAds") == 1) {
						_RemoveAds.SetActive (false);
				}
		}
		public override void OnBackButton (string pString)
		{
		// Back presses are ignored while the buttons are disabled, for example during a pending
		// sign-in request.
		if (_IsButtonsEnabled) {
				
						
						ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.ApplicationQuit, string.Empty, null);
						
		}
								
		}
		public override void OnSelectedEvent (GUIItem item)
		{
		// Each check compares the item name, so a press triggers only the branch with that exact
		// name.
		if (item.name == "Play") {
				
							
							
								_screenManager.LoadScreen ("SelectionScreen");			
								GameGUI_ipad.instance.Play ();
							

				
		}
		if (item.name == "RemoveAds") {
			// The purchase result comes back in UpdateReceivedStatus with requestedID "1".
			ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.InAppNonConsumable, "1", UpdateReceivedStatus);	
		}
		if (item.name == "ReturnToMenu") {
							ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.ApplicationQuit, string.Empty, null);	

		}
		if (item.name == "Help") {
				
				
								_screenManager.LoadScreen ("Helpscreen");			
			
								GameGUI_ipad.instance.ButtonSound ();
							
				
		}
		if (item.name == "on") {
				GameGUI_ipad.instance.Playsound ();	

		}
		if (item.name == "off") {
				GameGUI_ipad.instance.StopSound ();
	
		}
		if (item.name == "LootPointsButton") {
				DisableAllButtons ();
				

		}
		if (item.name == "SignInButton") {
	
				// The buttons stay disabled until ExternalCallback re-enables them, which blocks
				// repeated requests while one is pending.
				DisableAllButtons ();
				
				// The button toggles: a signed-in user gets a sign-out request, any other user a
				// sign-in request.
				if (ExternalInterfaceHandler.Instance.IsUserSignedIn) {
						ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.SignOut, string.Empty, ExternalCallback);
			
				} else {
						ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.SignIn, string.Empty, ExternalCallback);
			
				}




		}
	
	
	
	
		}
		public override void OnEntryAnimationCompleted ()
		{

		}

		void OnPlayerProfileCallBack (string pResponse)
		{

				EnableAllButtons ();




		}
		void OnSignInRequestCallBack (string pResponse)
		{


		}
		void OnRestoreTransactionCallBack (string pStatus)
		{
				// These three statuses skip parsing, but the buttons are still re-enabled at the
				// end.
				if (pStatus.Equals ("false") || pStatus.Equals ("error") || pStatus.Equals ("cancel")) {

				} else {
						string checkpoment = string.Empty;
						var json = new JSONObject (pStatus);
						var entries = json.list;
						Debug.Log (pStatus);

						foreach (JSONObject j in entries) {

								if ((j.GetField ("activity")) != null) {
										checkpoment = j.GetField ("activity").ToString ();
										// The activity text is split on spaces. The first word
										// must be BoxRoll3D, the second is a 1-based level number
										// and the third is a star count, e.g. "BoxRoll3D 5 2"
										// updates the stars of level index 4.
										string[] elements = checkpoment.Split (' ');
										if (elements [0].Equals ("BoxRoll3D"))
										{

												foreach (LevelStar pLevelStar in LevelHandler.Instance._LevelStats[int.Parse(elements[1]) - 1]._LevelStars) {


														// A count of 3 rewards every star, 2 rewards all but
														// the StarType.Three star, and any other count
														// rewards only the StarType.One star.
														if (int.Parse (elements [2]) == 3) {
																pLevelStar.IsRewarded = true;
														} else if (int.Parse (elements [2]) == 2) {
																if (pLevelStar.StartType != StarType.Three) {
																		pLevelStar.IsRewarded = true;
																}
														} else if (pLevelStar.StartType == StarType.One) {
																pLevelStar.IsRewarded = true;
														}
							
												}
												

										}

								}
						}

				}
				EnableAllButtons ();
		}
		void SignInStatusCallBack (string pStatus)
		{


		}

		private void ExternalCallback (eEXTERNAL_REQ_TYPE pRequest, string data, string status)
		{

				// Buttons are re-enabled for every request and status, before the label refresh.
				EnableAllButtons ();
				switch (pRequest) {
				case eEXTERNAL_REQ_TYPE.SignIn:
						UpdateSignInStatus ();
						break;
				case eEXTERNAL_REQ_TYPE.SignOut:
						UpdateSignInStatus ();
						break;
				}



		}

		void UpdateSignInStatus ()
		{

				// The label names the next action: signed-in users see "Sign Out".
				if (ExternalInterfaceHandler.Instance.IsUserSignedIn) {
						mGoogleStatusText.GetComponent<GUIText> ().text = "Sign Out";
			
				} else {
						mGoogleStatusText.GetComponent<GUIText> ().text = "Sign In";
			
				}
		}
	void UpdateReceivedStatus (eEXTERNAL_REQ_TYPE requestType, string requestedID, string result)
	{
		// Only result "true" for a non-consumable purchase with ID "1" stores RemoveAds=1 and
		// hides the button. All other results change nothing.
		if (result == "true") {
			switch (requestType) {
			case eEXTERNAL_REQ_TYPE.InAppNonConsumable:
			{
				switch (requestedID) {
				case "1":
				{
					PlayerPrefs.SetInt("RemoveAds", 1);
					Debug.Log("Ads Removed");
					CheckIsAdsRemoved();
					
					break;
				}
					
					
				}
				break;
			}	
				
			}
			
			
		} else {
			
			
		}
	}
}
