/// <summary>
/// Horizontal alignment choices stored by AnElement.
/// </summary>
public enum eAnControlAlign
{
	LEFT,
	CENTER,
	RIGHT
}
