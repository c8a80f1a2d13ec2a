/*
 * Popup that blocks screen-manager input while open. It removes itself when "close" is pressed,
 * and input is restored both when its exit animation completes and when it is destroyed.
 */
using UnityEngine;
public class SplitPopUpGUIItemsManager : GUIItemsManager
{
	
	void Start ()
	{
		
		Init ();
			GameGUI_ipad.instance._screenManager.GetComponent<ScreenManager> ().DisableInput ();
		

	}

	
	public override void OnExitAnimationCompleted ()
	{
		GameGUI_ipad.instance._screenManager.GetComponent<ScreenManager> ().EnableInput ();

	}
	
	
	
	
	public override void OnSelectedEvent (GUIItem item)
	{
		if (item.name== "close") {
				
				CustomDestroy();
		}
	
		
	}
	
	public void ClosePopUp ()
	{
		
	}
		
	void CustomDestroy ()
	{
		// Destroying the object triggers OnDestroy, which re-enables input.
		Destroy (this.gameObject);
	}
	
	void OnDestroy ()
	{
		GameGUI_ipad.instance._screenManager.GetComponent<ScreenManager> ().EnableInput ();
	}
	
}
