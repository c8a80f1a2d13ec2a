/*
 * Runs a pop-up about lost points. Cancel, Escape and the sign-in callback play the animator's
 * exit and destroy the object 0.35 seconds later, and the don't-remind choice also stores a
 * PlayerPrefs flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class LosingPointsNotSignedInGUIItemsManager : MonoBehaviour
{
	// PopUp animator
	[SerializeField]
	private Animator _Animator					= null;
	// Points which user lost
	[SerializeField]
	private Text _UnclaimedPoints				= null;

	private string SelectedEvent 				= string.Empty;

	#region EVENT FUNCTIONS
	public void OnSignIn()
	{
		// Turns off Escape handling while sign-in is pending; SignInCallBack turns the component
		// back on just before ExitAndDestroy turns it off again.
		this.enabled = false;
	}

	public void OnMoreGames()
	{
	}

	public void OnDontRemind()
	{
		OnCancel();
		// OnCancel only schedules the destroy, so this write still runs and the flag is saved.
		PlayerPrefs.SetInt ("JLDontRemindMissingOutPopUp", 1);
	}

	public void OnTAndC()
	{
	}

	public void OnEditProfile()
	{
	}

	public void OnCancel()
	{
		SelectedEvent = "cancel";
		ExitAndDestroy();
	}
	#endregion

	#region MonoBehaviour FUNCTIONS
	private void Update()
	{
		if ( Input.GetKeyDown ( KeyCode.Escape ) )
		{
			OnCancel();
		}
	}
	#endregion

	#region CLASS FUNCTIONS
	private void ExitAndDestroy()
	{
		this.enabled = false;
		_Animator.SetBool ( "IsExiting", true );
		Invoke ( "OnDestroyAfterAnimating", 0.35f );
	}

	private void OnDestroyAfterAnimating()
	{
		if ( SelectedEvent.Equals ( "cancel" ) )
		{
		}

		Destroy ( this.gameObject );
	}
	#endregion

	private void SignInCallBack ( string pStatus )
	{
		this.enabled = true;
		ExitAndDestroy();
	}
}
