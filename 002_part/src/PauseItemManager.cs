/*
 * Pause screen. On start it finds the control script, blocks screen input and fires the pause
 * event. Resume or Back loads the empty screen, fires resume and marks userdata "Resume". When the
 * exit animation ends, input is re-enabled and, after a resume, banner ads are hidden on some
 * levels. Retry and Home show a full-screen ad first.
 */
using UnityEngine;
public class PauseItemManager : GUIItemsManager
{
	private Boxactivity controlscript;

	
	void Start ()
	{
		ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.GoogleAnalyticsScreen, "PauseScreen", null);
		// The presence of an object named "split" decides whether "bridge" or "MainCube" holds the
		// Boxactivity.
		if (GameObject.Find("split") == null) {
			controlscript = GameObject.Find ("MainCube").GetComponent<Boxactivity> ();
		} else {
			controlscript = GameObject.Find ("bridge").GetComponent<Boxactivity> ();
		}

			GameGUI_ipad.instance._screenManager.GetComponent<ScreenManager> ().DisableInput ();
		
			EventManager.PauseTrigger ();
		Init ();

	}
	public override void OnBackButton (string pString)
	{
		if (_IsButtonsEnabled) {
				_screenManager.LoadScreen ("Empty");
				EventManager.ResumeTrigger ();
				
				GameGUI_ipad.instance.ButtonSound ();
				// OnExitAnimationCompleted reads this marker after the screen leaves.
				_screenManager.userdata = "Resume";
		}
		
	}
	
	public override void OnEntryAnimationCompleted ()
	{
		
		
		
	}
	
	
	public override void OnExitAnimationCompleted ()
	{

				// This balances the DisableInput call in Start on every exit, resumed or not.
				GameGUI_ipad.instance._screenManager.GetComponent<ScreenManager> ().EnableInput ();
				if (_screenManager.userdata == "Resume") {
					// Only levels 8, 15, 17, 21 and 25 hide the banner on resume.
					if (controlscript.levelindex==8 ||controlscript.levelindex==15 ||controlscript.levelindex==17 ||	controlscript.levelindex==21 ||controlscript.levelindex==25) {
						ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, string.Empty, null);
						}
				}

		
		
	}
	
	
	public override void OnSelectedEvent (GUIItem item)
	{

		print(item.name);
		if (item.name== "Resume") 
						{
				_screenManager.LoadScreen ("Empty");
			
				EventManager.ResumeTrigger ();
		GameGUI_ipad.instance.ButtonSound ();
				_screenManager.userdata = "Resume";
		
		}
		if (item.name== "Retry") 
						{

			ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, "2", null);
			_screenManager.LoadScreen ("Empty");
												
				GameGUI_ipad.instance.Replay ();

				EventManager.RetryTrigger ();
		}


		if (item.name== "Home") 
						{
			ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, "2", null);
			_screenManager.LoadScreen ("Empty");
						
				GameGUI_ipad.instance.Home ();
				GameGUI_ipad.instance._screenManager.GetComponent<ScreenManager> ().LoadScreen ("MainMenu");
				
				// Home also fires RetryTrigger, after MainMenu has been requested.
				EventManager.RetryTrigger ();
				
			
						}
		if (item.name== "on") {
				GameGUI_ipad.instance.Playsound ();	

		}
		if (item.name== "off") {
				GameGUI_ipad.instance.StopSound ();	
		}
	
		
	}
	
	
}
