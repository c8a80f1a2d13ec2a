using UnityEngine;

/// <summary>
/// A button: touched and released on its GUITexture, it tells its screen, while the screen's
/// buttons are enabled and the ScreenManager that loaded the screen, if any, takes input.
/// </summary>
public class GUIItemButton : GUIItem
{
	private bool mIsTouched;

	void Update ()
	{
		GUITexture tTexture = GetComponent<GUITexture> ();
		if (Input.GetMouseButtonDown (0))
		{
			mIsTouched = tTexture.HitTest (Input.mousePosition);
		}
		if (Input.GetMouseButtonUp (0) && mIsTouched)
		{
			mIsTouched = false;
			if (tTexture.HitTest (Input.mousePosition) && _ItemsManager != null && _ItemsManager._IsButtonsEnabled
			    && (_ItemsManager._screenManager == null || _ItemsManager._screenManager.IsInputEnabled))
			{
				_ItemsManager.OnSelectedEvent (this);
			}
		}
	}
}
