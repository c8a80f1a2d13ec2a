/*
 * Launch screen. Once its entry animation ends, it initializes the external interface and requests
 * sign-in. It loads MainMenu when the sign-in callback arrives, whatever the status.
 */
using UnityEngine;

public class OnLaunchScreen : GUIItemsManager
{
	void Start ()
	{
		Init ();
			
	}
	public override void OnEntryAnimationCompleted ()
	{
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Initialize, string.Empty,null );
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.SignIn, string.Empty,ExternalCallback );

	}
		void ExternalCallback(eEXTERNAL_REQ_TYPE pRequest, string data, string status){		
				_screenManager.LoadScreen( "MainMenu");
		
	}
	 
}
