/// <summary>
/// Vertical alignment choices stored by AnElement.
/// </summary>
public enum eAnControlVAlign
{
	TOP,
	CENTER,
	BOTTOM
}
