using UnityEngine;
using System.Collections.Generic;

public enum eEXTERNAL_REQ_TYPE
{
	Initialize,
	SignIn,
	SignOut,
	GoogleAnalyticsScreen,
	GoogleAnalyticsEvent,
	Hide_Banner_Ads,
	Show_FullScreen_Ads,
	Show_DirectFullScreen_Ads,
	InAppNonConsumable,
	RateApplication,
	ApplicationQuit
}

public enum eEXTERNAL_Build_Type
{
	Free,
	Premium,
	Custom,
	CustomWithQuit,
	CustomWithIAP
}

public enum eEXTERNAL_BackGround_FullAds
{
	Activate,
	Deactivate
}

/// <summary>
/// Singleton that survives scene loads. It hands the game's requests to the phone's native side
/// and each answer to the callback given with its request.
/// </summary>
public class ExternalInterfaceHandler : MonoBehaviour
{
	public delegate void ExternalCallBack (eEXTERNAL_REQ_TYPE pRequest, string pData, string pStatus);

	#region VARIABLES
	static ExternalInterfaceHandler mInstance;

	public eEXTERNAL_Build_Type BuildType;

	private eEXTERNAL_BackGround_FullAds mBackGroundAds;
	private bool mIsUserSignedIn;
	private Dictionary<eEXTERNAL_REQ_TYPE, ExternalCallBack> mCallBacks = new Dictionary<eEXTERNAL_REQ_TYPE, ExternalCallBack> ();
	#endregion

	#region PROPERTIES
	public static ExternalInterfaceHandler Instance
	{
		get { return mInstance; }
	}

	public eEXTERNAL_BackGround_FullAds ExternalBackGroundAds
	{
		get { return mBackGroundAds; }
		set
		{
			mBackGroundAds = value;
			NativePlugin.Request (gameObject.name, "BackGroundFullAds", value.ToString ());
		}
	}

	public bool IsUserSignedIn
	{
		get { return mIsUserSignedIn; }
	}
	#endregion

	void Awake ()
	{
		mInstance = this;
		DontDestroyOnLoad (gameObject);
	}

	public void SendRequest (eEXTERNAL_REQ_TYPE pRequest, string pData, ExternalCallBack pCallBack = null)
	{
		mCallBacks [pRequest] = pCallBack;
		NativePlugin.Request (gameObject.name, pRequest.ToString (), pData);
	}

	/// <summary>
	/// The native side's answer, "request|status|data". A successful sign-in or sign-out changes
	/// the signed-in state before the callback runs.
	/// </summary>
	void OnNativeResponse (string pResponse)
	{
		string[] tParts = pResponse.Split (new char[] { '|' }, 3);
		eEXTERNAL_REQ_TYPE tRequest = (eEXTERNAL_REQ_TYPE)System.Enum.Parse (typeof(eEXTERNAL_REQ_TYPE), tParts [0]);
		if (tParts [1] == "true" && (tRequest == eEXTERNAL_REQ_TYPE.SignIn || tRequest == eEXTERNAL_REQ_TYPE.SignOut))
		{
			mIsUserSignedIn = tRequest == eEXTERNAL_REQ_TYPE.SignIn;
		}
		ExternalCallBack tCallBack;
		if (mCallBacks.TryGetValue (tRequest, out tCallBack) && tCallBack != null)
		{
			mCallBacks.Remove (tRequest);
			tCallBack (tRequest, tParts [2], tParts [1]);
		}
	}
}
