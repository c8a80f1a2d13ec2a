/*
 * Runs a two-page help screen. Start hides the Previous button, and the Next and Previous items
 * swap which instruction object and which of the two buttons is active. Home and back both return
 * to the main menu.
 */
using UnityEngine;

public class HelpItemManager : GUIItemsManager {

	public GameObject mInstruction;
	public GameObject mInstruction1;
	public GameObject _GoNextButton;
	public GameObject _GoPreviousButton;
	// Use this for initialization
	void Start () {
		Init ();
		ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, string.Empty, null);
		// Only Previous is hidden here. Which instruction page shows first comes from the objects'
		// state in the scene.
		_GoPreviousButton.SetActive (false);
	}
	/// <summary>
	/// Raises the back button event.
	/// </summary>
	/// <param name="pString">P string.</param>
	public override void OnBackButton (string pString)
	{
		if (_IsButtonsEnabled) {
			_screenManager.LoadScreen ("MainMenu");
			GameGUI_ipad.instance.ButtonSound ();			
		}
	}
	/// <summary>
	/// Raises the selected event event.
	/// </summary>
	/// <param name="item">Item.</param>
	public override void OnSelectedEvent (GUIItem item)
	{
		if (item.name == "Home") {
			_screenManager.LoadScreen ("MainMenu");
			GameGUI_ipad.instance.ButtonSound ();			
		}
		// Each name is checked with its own if, so a click runs whichever branch matches its name.
		if(item.name == "Previous"){
			mInstruction.SetActive(true);
			mInstruction1.SetActive(false);
			_GoNextButton.SetActive(true);
			_GoPreviousButton.SetActive(false);
			
		}
		if(item.name == "Next"){
			mInstruction.SetActive(false);
			mInstruction1.SetActive(true);
			_GoNextButton.SetActive(false);
			_GoPreviousButton.SetActive(true);
		}
	}
}
