using UnityEngine;
using System.Collections;

/// <summary>
/// Shows one screen at a time, made from its prefab as this object's child so it outlives level
/// loads. The screen that is replaced loses its buttons at once, gets OnExitAnimationCompleted a
/// frame later and is then destroyed.
/// </summary>
public class ScreenManager : MonoBehaviour
{
	#region VARIABLES
	// Screen prefabs, loaded by their object names
	public GameObject[] _Screens;
	// Screen shown when this manager starts; none when empty
	public string _FirstScreen;
	// Left by a screen for the one that handles its exit
	public string userdata;

	private GUIItemsManager mCurrentScreen;
	private bool mIsInputEnabled = true;
	#endregion

	#region PROPERTIES
	public bool IsInputEnabled
	{
		get { return mIsInputEnabled; }
	}
	#endregion

	#region UNITY_METHODS
	void Start ()
	{
		if (!string.IsNullOrEmpty (_FirstScreen))
		{
			LoadScreen (_FirstScreen);
		}
	}
	#endregion

	#region METHODS
	/// <summary>
	/// Replaces the shown screen with the named one; input comes back with the new screen.
	/// </summary>
	public void LoadScreen (string pScreenName)
	{
		if (mCurrentScreen != null)
		{
			mCurrentScreen.DisableAllButtons ();
			StartCoroutine (ExitScreen (mCurrentScreen));
		}
		foreach (GameObject tPrefab in _Screens)
		{
			if (tPrefab.name == pScreenName)
			{
				GameObject tScreen = Instantiate (tPrefab) as GameObject;
				tScreen.name = pScreenName;
				tScreen.transform.parent = transform;
				mCurrentScreen = tScreen.GetComponent<GUIItemsManager> ();
				mCurrentScreen._screenManager = this;
			}
		}
		EnableInput ();
	}

	public void DisableInput ()
	{
		mIsInputEnabled = false;
	}

	public void EnableInput ()
	{
		mIsInputEnabled = true;
	}

	IEnumerator ExitScreen (GUIItemsManager pScreen)
	{
		yield return null;
		if (pScreen != null)
		{
			pScreen.OnExitAnimationCompleted ();
			Destroy (pScreen.gameObject);
		}
	}
	#endregion
}
