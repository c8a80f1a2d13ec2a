using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Base of every screen. Init gathers the screen's items, plays their entry animations, then
/// enables the buttons and calls OnEntryAnimationCompleted. The ScreenManager that loads a screen
/// sets its _screenManager; a pop-up made without one takes input by itself.
/// </summary>
public abstract class GUIItemsManager : MonoBehaviour
{
	#region VARIABLES
	public ScreenManager _screenManager;

	[System.NonSerialized]
	public bool _IsButtonsEnabled;

	// Entry animations still running, plus one for Init itself
	private int miPendingAnimations;
	#endregion

	#region UNITY_METHODS
	void Update ()
	{
		checkUserButtonInput ();
	}
	#endregion

	#region METHODS
	/// <summary>
	/// Gathers the items, hidden ones too, so an item shown later still answers this screen. Only
	/// the shown items animate.
	/// </summary>
	protected void Init ()
	{
		DisableAllButtons ();
		List<MenuItemEntryAnim> tAnimations = new List<MenuItemEntryAnim> ();
		foreach (GUIItem tItem in GetComponentsInChildren<GUIItem> (true))
		{
			tItem._ItemsManager = this;
			MenuItemEntryAnim tAnimation = tItem.GetComponent<MenuItemEntryAnim> ();
			if (tAnimation != null && tItem.gameObject.active)
			{
				tAnimations.Add (tAnimation);
			}
		}
		miPendingAnimations = tAnimations.Count + 1;
		foreach (MenuItemEntryAnim tAnimation in tAnimations)
		{
			tAnimation.beginAnimationWithCallBack (OnEnterCallBack);
		}
		OnEnterCallBack ();
	}

	/// <summary>
	/// Called back by each entry animation; the last one enables the buttons.
	/// </summary>
	public void OnEnterCallBack ()
	{
		miPendingAnimations--;
		if (miPendingAnimations == 0)
		{
			EnableAllButtons ();
			OnEntryAnimationCompleted ();
		}
	}

	public void EnableAllButtons ()
	{
		_IsButtonsEnabled = true;
	}

	public void DisableAllButtons ()
	{
		_IsButtonsEnabled = false;
	}

	/// <summary>
	/// The phone's back key, handed to OnBackButton while this screen's manager takes input.
	/// </summary>
	public void checkUserButtonInput ()
	{
		if (Input.GetKeyDown (KeyCode.Escape) && (_screenManager == null || _screenManager.IsInputEnabled))
		{
			OnBackButton (KeyCode.Escape.ToString ());
		}
	}
	#endregion

	#region VIRTUAL_METHODS
	public virtual void OnSelectedEvent (GUIItem item)
	{
	}

	public virtual void OnBackButton (string pString)
	{
	}

	public virtual void OnEntryAnimationCompleted ()
	{
	}

	public virtual void OnExitAnimationCompleted ()
	{
	}
	#endregion
}
