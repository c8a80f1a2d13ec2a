/// <summary>
/// A picture of a screen, shown by the GUITexture on its object.
/// </summary>
public class GUIItemImage : GUIItem
{
}
