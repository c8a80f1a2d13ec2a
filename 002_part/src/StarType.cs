/// <summary>
/// Stars earned on a level; the value is the number of stars shown.
/// </summary>
public enum StarType
{
	One = 1,
	Two = 2,
	Three = 3
}
