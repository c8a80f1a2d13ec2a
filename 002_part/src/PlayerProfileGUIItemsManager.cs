/*
 * Runs a player profile pop-up that shows loot points and wallet points received as strings. Start
 * locks the component and its child buttons; TotalWalletAmountCallBack unlocks them, while
 * TotalLootPointsCallBack only sets its text. Both callbacks show dashes for non-numeric input and
 * shrink the font of numbers longer than four digits. Cancel and Escape play the exit animation
 * and destroy the object 0.35 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerProfileGUIItemsManager : MonoBehaviour
{
	// PopUp animator
	[SerializeField]
	private Animator _Animator 						= null;
	// Total Loot Points
	[SerializeField]
	private Text _TotalLootPoints 					= null;
	[SerializeField]
	private Text _PlayerName						= null;
	[SerializeField]
	private Text _PlayerMobileNo					= null;
	[SerializeField]
	private Text _TotalWalletPoints					= null;

	#region MonoBehaviour FUNCTIONS
	private void Start()
	{
		// Also disables this component, so Escape does nothing until the wallet callback unlocks
		// it.
		ChangeButtonStatus ( false );
		// Update my scoreboard info
		Invoke ( "UpdateUserInfo", 0.1f );
	}
	#endregion

	#region EVENT FUNCTIONS
	public void OnEarnMore()
	{
		ExternalInterfaceHandler.Instance.SendRequest ( eEXTERNAL_REQ_TYPE.GoogleAnalyticsEvent, "Offerwall_EarnMoreJL_OnJLProfilePopup");
	}

	public void OnRedeemNow()
	{
	}

	public void OnEditProfile()
	{
	}

	public void OnTermsAndCondition()
	{
	}

	public void OnMoreGames()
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
		this.enabled = false;
		_Animator.SetBool ( "IsExiting", true );
		// Invoke finds the method by its name, so it must match OnDestroyAfterAnimating exactly.
		Invoke ( "OnDestroyAfterAnimating", 0.35f );
	}

	private void OnDestroyAfterAnimating()
	{
		Destroy ( this.gameObject );
	}
	#endregion

	#region HELPER FUNCTIONS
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
	/// updating total Loot Points
	/// </summary>
	/// <param name="pResponse"></param>
	private void TotalLootPointsCallBack ( string pResponse )
	{
		int tInt = 10;
		// Text that is not an int, including an overflowing one, shows dashes and leaves the font
		// as it is.
		if ( !int.TryParse ( pResponse, out tInt ) )
		{
			_TotalLootPoints.text = "------";
		}
		else
		{
			int tPoints = int.Parse ( pResponse );
			int x = 0;
			// Counts digits by repeated division: 0 counts as zero digits, and a negative value
			// counts without its sign.
			while ( tPoints != 0 )
			{
				tPoints /= 10; x++;
			}

			// From a 15% base, six digits give temp 2, so 15 + 7.5 = 22.5 and the font becomes
			// 77.5% of its current size, rounded up. Five digits keep the 15% cut.
			if ( x > 4 )
			{
				int temp = ( x - 4 );
				float tDefaultFontSizePercent = 15f;
				while ( temp != 1 )
				{
					tDefaultFontSizePercent += ( tDefaultFontSizePercent / temp );
					temp--;
				}
				// Scales the current size, not a stored original, so repeated calls keep shrinking
				// it.
				_TotalLootPoints.fontSize = ( int ) Mathf.Ceil ( ( 100 - tDefaultFontSizePercent ) * _TotalLootPoints.fontSize * 0.01f );
			}

			_TotalLootPoints.text = pResponse;
		}
	}

	/// <summary>
	/// updating total wallet amount
	/// </summary>
	/// <param name="pResponse"></param>
	private void TotalWalletAmountCallBack ( string pResponse )
	{
		// Integer
		int tInt = 10;
		if ( !int.TryParse ( pResponse, out tInt ) )
		{
			// String
			_TotalWalletPoints.text = "------";
		}
		else
		{
			int tPoints = int.Parse ( pResponse );
			int x = 0;
			while ( tPoints != 0 )
			{
				tPoints /= 10; x++;
			}

			if ( x > 4 )
			{
				int temp = ( x - 4 );
				// Uses a 20% base instead of the 15% used for loot points, so five wallet digits
				// drop the font to 80%.
				float tDefaultFontSizePercent = 20f;
				while ( temp != 1 )
				{
					tDefaultFontSizePercent += ( tDefaultFontSizePercent / temp );
					temp--;
				}
				_TotalWalletPoints.fontSize = ( int ) Mathf.Ceil ( ( 100 - tDefaultFontSizePercent ) * _TotalWalletPoints.fontSize * 0.01f );
			}

			_TotalWalletPoints.text 			= pResponse;
		}

		// This is the only place that unlocks the buttons. It runs even for non-numeric input, but
		// not if the callback never arrives.
		ChangeButtonStatus ( true );
	}

	/// <summary>
	/// updating user info
	/// </summary>
	private void UpdateUserInfo()
	{
	}
	#endregion

	#region DELEGATED FUNCTIOBNS
	public void OnApplicationPause ( bool isPause )
	{
		// Unity calls this on pause and on resume, and each time it schedules UpdateUserInfo.
		Invoke ( "UpdateUserInfo", 0.1f );
	}
	#endregion
}
