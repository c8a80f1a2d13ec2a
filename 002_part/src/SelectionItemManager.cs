/*
 * Level selection with paging. The page count is the level total divided by levels per page,
 * rounded up: 23 levels at 10 per page give 3 pages, and the last page shows 3 buttons. Button
 * names are positions within the page, "1" to "10", and are turned into absolute level numbers.
 * Level 1 always counts as unlocked.
 */
using UnityEngine;

public class SelectionItemManager : GUIItemsManager
{
	
	
		[SerializeField]
		private int _PageNo;
	public GUIItemButton[] _LevelButtons;
	[SerializeField]
	private GUIItemButton _NextButton;
	[SerializeField]
	private GUIItemButton _PrevButton;
	
	[SerializeField]
	private int _levelsInPage=10;
	
	private int miMaxPageNo;
	private int miTotalLevelNo;
	
	public GUITexture[] _lockTexture;
	
	public GUIText[] _Text;
		
	
	void Start ()
	{
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.GoogleAnalyticsScreen, "LevelsSelectionScreen", null);
				miTotalLevelNo = LevelHandler.Instance._LevelStats.Count;
				// Float division makes CeilToInt round up; integer division would drop the partial
				// last page.
				miMaxPageNo = Mathf.CeilToInt ((float)miTotalLevelNo / (float)_levelsInPage);
				
				_PageNo = 1;
				
				UpdatePageInfo (_PageNo);
				
				Init ();
		// Banner ads are hidden while this screen is open.
		ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, string.Empty, null);

	}

	public override void OnBackButton (string pString)
	{
		if (_IsButtonsEnabled) {
						_screenManager.LoadScreen ("MainMenu");
		
						GameGUI_ipad.instance.ButtonSound ();
		}
		
	}

	public override void OnSelectedEvent (GUIItem item)
	{
		if (item.tag== "level") {

			// Example: button "3" on page 2 with 10 per page gives level 13, read from stats index
			// 12.
			int level = int.Parse (item.name) + ((_PageNo - 1) * _levelsInPage);
			
			// Level 1 plays whatever its stats say, as the page shows it unlocked.
			if (LevelHandler.Instance._LevelStats [level - 1].IsLevelUnclocked || level == 1) {
					GameGUI_ipad.instance.PlayLevel (level + string.Empty);
					ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.GoogleAnalyticsEvent,"Levels_OnPlay_Level" + level, null);
			}
		}
		if (item.name== "on") {
			

		}
		if (item.name== "off") {
		

		}
	
		if (item.name== "Home") {
				_screenManager.LoadScreen ("MainMenu");
			GameGUI_ipad.instance.ButtonSound ();
		}

		
		if (item.name== "Prev") {
			_PageNo--;

			// Clamped so that Prev on page 1 stays on page 1.
			if (_PageNo <= 1) {
				_PageNo=1;
			}
			UpdatePageInfo (_PageNo);
		}
		if (item.name== "Next") {
			_PageNo++;
			
			// Clamped to the last page; with a single page, Next stays on page 1.
			if (_PageNo >= miMaxPageNo) {
				_PageNo=miMaxPageNo;
			}				
			UpdatePageInfo (_PageNo);
			
		}

		
	}
		
	private void UpdatePageInfo (int pPageNo)
	{
		
		int count = 1;
			
		// Page 1 hides Prev and shows Next only if there are more pages. The last page hides Next.
		if (_PageNo == 1){
				_PrevButton.gameObject.SetActive (false);
				_NextButton.gameObject.SetActive (miMaxPageNo > 1);
		}
		else if (_PageNo == miMaxPageNo) {
				_NextButton.gameObject.SetActive (false);
				_PrevButton.gameObject.SetActive (true);
		} else {
				// Only middle pages replay the Prev button's entry animation.
				_PrevButton.gameObject.GetComponent<MenuItemEntryAnim> ().beginAnimationWithCallBack (OnEnterCallBack);
				_PrevButton.gameObject.SetActive (true);
				_NextButton.gameObject.SetActive (true);
		}
		
		// _LevelButtons, _Text and _lockTexture each need at least _levelsInPage entries.
		for (int index = 0; index < _levelsInPage; index++) {
			
			count = ((_PageNo - 1) * _levelsInPage) + index + 1;
			
			// Slots past the last level are hidden. On page 3 of 23 levels, index 3 gives 24 and
			// is hidden.
			if (count > miTotalLevelNo) {
					_LevelButtons [index].gameObject.SetActive (false);
					_Text [index].gameObject.SetActive (false);
					_lockTexture[index].gameObject.SetActive(false);
			} else {
					_LevelButtons [index].gameObject.SetActive (true);
					_Text [index].gameObject.SetActive (true);
					_Text [index].text = count + string.Empty;
				
				
				// The lock overlay shows only for locked levels above 1.
				if (LevelHandler.Instance._LevelStats [count - 1].IsLevelUnclocked || count==1) {
						_lockTexture[index].gameObject.SetActive(false);
				}
				 else{
						_lockTexture[index].gameObject.SetActive(true);
				}
				
			
			}	
			
		}
		
		
	}
	
	
	
}
