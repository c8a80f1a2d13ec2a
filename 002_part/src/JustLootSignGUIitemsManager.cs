/*
 * Runs a pop-up whose buttons mostly do nothing. Cancel, the Escape key and the sign-in callback
 * all disable the component, set the animator's exit flag and destroy the object 0.35 seconds
 * later.
 */
using UnityEngine;
using UnityEngine.UI;

public class JustLootSignGUIitemsManager : MonoBehaviour
{
	// PopUp animator
	[SerializeField]
	private Animator _Animator 						= null;

	#region EVENT FUNCTIONS
	public void OnSignIn()
	{
	}

	public void OnMoreGames()
	{
	}

	public void OnTAndC()
	{
	}

	public void OnEditProfile()
	{
	}

	public void OnMoreInfo()
	{
	}

	public void OnCancel()
	{
		ExitAndDestroy();
	}
	#endregion

	#region MonoBehaviour FUNCTIONS
	private void Update()
	{
		if ( Input.GetKeyDown ( KeyCode.Escape ) )
		{
			OnCancel ();
		}
	}
	#endregion

	#region CLASS FUNCTIONS
	private void ExitAndDestroy()
	{
		// Disabling stops Update, so holding Escape cannot queue a second exit.
		this.enabled = false;
		_Animator.SetBool ( "IsExiting", true );
		// Invoke finds the method by its name, so renaming OnDestroyAfterAnimating silently stops
		// the destroy.
		Invoke ( "OnDestroyAfterAnimating", 0.35f );
	}

	private void OnDestroyAfterAnimating()
	{
		Destroy ( this.gameObject );
	}

	#endregion


	private void SignInCallBack ( string pStatus )
	{
		ExitAndDestroy ();
	}
}
