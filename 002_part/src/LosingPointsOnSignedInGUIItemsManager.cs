/*
 * Runs a pop-up for claiming points while signed in. Claiming locks the child buttons and stops
 * Escape handling until ClaimNowCallBack exits. Cancel and Escape mark the event as a cancel, then
 * play the exit animation before the delayed destroy, and the don't-remind option also stores a
 * PlayerPrefs flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class LosingPointsOnSignedInGUIItemsManager : MonoBehaviour
{
	// PopUp animator
	[SerializeField]
	private Animator _Animator 						= default;
	// Host Activity name
	public string _Activity 						= null;
	// Points won in a spin
	[SerializeField]
	private Text _LootPoints 						= default;

	private string SelectedEvent 					= string.Empty;

	#region EVENT FUNCTIONS
	public void OnClaimNow()
	{
		// The buttons stay locked, because ClaimNowCallBack only exits and never unlocks them.
		ButtonStatus ( false );
		
		if ( _LootPoints != null )
		{
			// Stops Escape while the claim is pending; ClaimNowCallBack re-enables the component
			// just before ExitAndDestroy disables it again.
			this.enabled = false;
		}
	}

	public void OnCancel()
	{
		SelectedEvent = "cancel";
		ExitAndDestroy();
	}

	public void OnRedeemNow()
	{
	}

	public void OnMoreGames()
	{
	}

	public void OnDontRemindMe()
	{
		OnCancel();
		// OnCancel only schedules the destroy, so this flag is still written.
		PlayerPrefs.SetInt ( "JustLootDontRemindClaimPopUp", 1 );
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

	#region CALL BACK FUNCTIONS
	private void ClaimNowCallBack ( string pStatus )
	{
		this.enabled = true;
		ExitAndDestroy ();
	}
	#endregion

	#region HELPER FUNCTIONS
	private void ButtonStatus ( bool isActive )
	{
		// Without includeInactive, GetComponentsInChildren returns buttons on active objects only,
		// so hidden buttons keep their state.
		Button[] tBtn = transform.GetComponentsInChildren<Button>();
		for ( int i = 0; i < tBtn.Length; i++ )
		{
			tBtn[i].interactable = isActive;
		}
	}
	#endregion
}
