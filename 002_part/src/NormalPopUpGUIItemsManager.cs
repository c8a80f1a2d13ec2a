/*
 * Controls a result pop-up whose type, set in the inspector, decides what happens on close: a
 * Success pop-up asks ExternalInterfaceHandler for a full-screen ad just before the object is
 * destroyed. Start locks the component and its buttons until TotalWalletAmountCallBack shows the
 * wallet total, shrinks the font for long numbers and unlocks them. Cancel and Escape share the
 * animated exit.
 */
using UnityEngine;
using UnityEngine.UI;

public class NormalPopUpGUIItemsManager : MonoBehaviour
{
	// PopUp animator
	[SerializeField]
	private Animator _Animator 						= null;
	// Points which user won in a spin
	[SerializeField]
	private Text _DisplayPointText 					= null;
	// Number of claims left
	[SerializeField]
	private Text _ClaimLeftText 					= null;
	// Notification type
	[SerializeField]
	private JLPopUpType _PopUpType;
	[SerializeField]
	private Text _PlayerName						= null;
	[SerializeField]
	private Text _PlayerMobileNo					= null;
	[SerializeField]
	private Text _TotalWalletPoints					= null;
	public enum JLPopUpType
	{
		Success 	= 1,
		MaxLimit	= 2
	};

	#region EVENT FUNCTIONS
	public void OnCancel()
	{
		ExitAndDestroy();
	}

	public void OnEarnMore()
	{
		// Only reports an analytics event and leaves the pop-up open.
		ExternalInterfaceHandler.Instance.SendRequest ( eEXTERNAL_REQ_TYPE.GoogleAnalyticsEvent, "Offerwall_EarnMoreJL_OnClaimSuccessPopup");
	}

	public void OnRedeemNow()
	{
	}
	#endregion

	#region CLASS FUNCTIONS
	private void ExitAndDestroy()
	{
		this.enabled = false;
		_Animator.SetBool ( "IsExiting", true );
		// Invoke finds the method by its name, so renaming OnDestroyAfterAnimating stops the
		// delayed close.
		Invoke ( "OnDestroyAfterAnimating", 0.35f );
	}

	private void OnDestroyAfterAnimating()
	{
		switch ( _PopUpType )
		{
			case JLPopUpType.Success:
				ExternalInterfaceHandler.Instance.SendRequest ( eEXTERNAL_REQ_TYPE.Show_DirectFullScreen_Ads, "100" );
				break;

			case JLPopUpType.MaxLimit:
				break;

			default:
				break;
		}

		Destroy ( this.gameObject );
	}
	#endregion

	#region MonoBehaviour FUNCTIONS
	private void Start()
	{
		// This also disables the component, so Escape is ignored until the wallet callback runs.
		ChangeButtonStatus ( false );
		Invoke ( "UpdateUserInfo", 0.1f );
	}

	private void Update ()
	{
		if ( Input.GetKeyDown ( KeyCode.Escape ) )
		{
			OnCancel ();
		}

		switch ( _PopUpType )
		{
			case JLPopUpType.Success:
				break;

			case JLPopUpType.MaxLimit:
				if ( _DisplayPointText != null )
				{
				}
				break;
		}
	}
	#endregion

	#region HELPER METHODS
	private void ChangeButtonStatus ( bool isActive )
	{
		this.enabled = isActive;
		Button[] tButton = transform.GetComponentsInChildren<Button>();
		foreach ( Button tBtn in tButton )
		{
			tBtn.interactable = isActive;
		}
	}

	/// <summary>
	/// updating user info
	/// </summary>
	private void UpdateUserInfo()
	{
	}

	private void TotalWalletAmountCallBack ( string pResponse )
	{
		// Integer
		int tInt = 10;
		// Any text that is not an int, including an empty string or one that overflows, shows
		// dashes instead.
		if ( !int.TryParse ( pResponse, out tInt ) )
		{
			// String
			_TotalWalletPoints.text = "------";
		}
		else
		{
			int tPoints = int.Parse ( pResponse );
			int x = 0;
			// Counts decimal digits. 0 gives zero digits, and -12345 gives five, because division
			// truncates toward zero.
			while ( tPoints != 0 )
			{
				tPoints /= 10; x++;
			}

			// For five digits temp is 1, the loop is skipped and the font drops to 80%. For seven
			// digits it goes 20, then 26.67, then 40, so the font drops to 60%, rounded up.
			if ( x > 4 )
			{
				int temp = ( x - 4 );
				float tDefaultFontSizePercent = 20f;
				while ( temp != 1 )
				{
					tDefaultFontSizePercent += ( tDefaultFontSizePercent / temp );
					temp--;
				}
				// The cut is applied to the current size, so each call with a long number shrinks
				// the font again.
				_TotalWalletPoints.fontSize = ( int ) Mathf.Ceil ( ( 100 - tDefaultFontSizePercent ) * _TotalWalletPoints.fontSize * 0.01f );
			}

			_TotalWalletPoints.text 			= pResponse;
		}

		// Unlocks the component and the buttons even when the response was not a number.
		ChangeButtonStatus ( true );
	}
	#endregion

	#region DELEGATED FUNCTIONS
	/// <summary>
	/// Unity sends this message on both pause and resume, and either way a refresh is scheduled.
	/// </summary>
	public void OnApplicationPause ( bool isPause )
	{
		Invoke ( "UpdateUserInfo", 0.1f );
	}
	#endregion
}
