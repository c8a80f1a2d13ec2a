using UnityEngine;

/// <summary>
/// A screen with no items, loaded by the level-complete screen before it moves to a level or the
/// menu.
/// </summary>
public class EmptyManager : GUIItemsManager {

	// Use this for initialization
	void Start () {
		Init();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Raises the selected event event.
	/// </summary>
	/// <param name="item">Item.</param>
	public override void OnSelectedEvent (GUIItem item)
	{
		
	}
}
