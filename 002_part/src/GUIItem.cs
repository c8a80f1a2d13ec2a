using UnityEngine;

/// <summary>
/// An item of a screen. Screens tell items apart by their object's name and tag.
/// </summary>
public class GUIItem : MonoBehaviour
{
	/// <summary>
	/// The screen that gathered this item in its Init.
	/// </summary>
	[System.NonSerialized]
	public GUIItemsManager _ItemsManager;
}
