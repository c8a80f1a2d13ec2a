using UnityEngine;

/// <summary>
/// Entry animation of a screen item: fades the item's GUITexture in from clear to its own colour,
/// then calls back. An item without a GUITexture calls back at once.
/// </summary>
public class MenuItemEntryAnim : MonoBehaviour
{
	public float _Duration = 0.2f;

	private Color mColor;
	private CCallFunc.CallBack mCallBack;

	void Awake ()
	{
		GUITexture tTexture = GetComponent<GUITexture> ();
		if (tTexture != null)
		{
			mColor = tTexture.color;
		}
	}

	/// <summary>
	/// An item hidden during its entry ends it at once, so its screen does not wait for it.
	/// </summary>
	void OnDisable ()
	{
		CallBack ();
	}

	public void beginAnimationWithCallBack (CCallFunc.CallBack pCallBack)
	{
		mCallBack = pCallBack;
		GUITexture tTexture = GetComponent<GUITexture> ();
		if (tTexture == null)
		{
			CallBack ();
			return;
		}
		CChangeColorGUITexture tFade = GetComponent<CChangeColorGUITexture> ();
		if (tFade == null)
		{
			tFade = gameObject.AddComponent<CChangeColorGUITexture> ();
		}
		tTexture.color = new Color (mColor.r, mColor.g, mColor.b, 0f);
		tFade.actionWith (tTexture, mColor, _Duration);
		tFade.internalAnimationCallBack = delegate (CAction pAction) { CallBack (); };
		tFade.runAction ();
	}

	/// <summary>
	/// Calls back once for each begun entry.
	/// </summary>
	void CallBack ()
	{
		CCallFunc.CallBack tCallBack = mCallBack;
		mCallBack = null;
		if (tCallBack != null)
		{
			tCallBack ();
		}
	}
}
