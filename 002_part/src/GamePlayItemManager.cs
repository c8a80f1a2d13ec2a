/*
 * Drives the gameplay HUD. Start finds the Boxactivity component once, and then every frame Update
 * copies its level index and step count into the two GUI texts. The back button and a selected
 * item named Pause both open the Pause subscreen with a button sound.
 */
using UnityEngine;

public class GamePlayItemManager : GUIItemsManager
{
   

    #region VARIABLES
    public GUIText _CurrentLevel;
    public GUIText _CurrentMoves;
    private Boxactivity controlscript;
    #endregion


    #region UNITY_METHODS

    // Use this for initialization
    void Start()
    {
        Init();
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.GoogleAnalyticsScreen, "GamePlayScreen", null);
		// Whether an object named split exists decides which object's Boxactivity is read. Update
		// relies on controlscript being set here.
		if(GameObject.Find("split") == null){
			controlscript = GameObject.Find("MainCube").GetComponent<Boxactivity>();
		}else{
			controlscript = GameObject.Find("bridge").GetComponent<Boxactivity>();
		}
		GameGUI_ipad.instance.GamePlayBgSound ();
		ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, string.Empty, null);
    }

    // Update is called once per frame
    void Update()
    {
        _CurrentLevel.text =controlscript.levelindex.ToString(); 
        _CurrentMoves.text = controlscript.steps.ToString();
        checkUserButtonInput();
    }
    #endregion


    #region ABSTRACT_IMPLEMENTATIONS

    /// <summary>
    /// Raises the back button event.
    /// </summary>
    /// <param name="pString">P string.</param>
    public override void OnBackButton(string pString)
    {
        // Back does nothing while buttons are disabled, unlike the Pause item handler below.
        if (_IsButtonsEnabled)
        {
            GameGUI_ipad.instance._subscreenManager.LoadScreen("Pause");           
			GameGUI_ipad.instance.ButtonSound();
        }
    }
    /// <summary>
    /// Raises the selected event event.
    /// </summary>
    /// <param name="item">Item.</param>
    public override void OnSelectedEvent(GUIItem item)
    {
        if (item.name == "Pause")
        {
            GameGUI_ipad.instance._subscreenManager.LoadScreen("Pause");
			GameGUI_ipad.instance.ButtonSound();
        }      
    }
    #endregion
}
