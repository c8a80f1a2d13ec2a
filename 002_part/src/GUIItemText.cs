/// <summary>
/// A text of a screen; callers read and write the GUIText on its object.
/// </summary>
public class GUIItemText : GUIItem
{
}
