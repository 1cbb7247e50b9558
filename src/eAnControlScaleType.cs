/// <summary>
/// Scale mode stored by AnElement: by width or by height.
/// </summary>
public enum eAnControlScaleType
{
	SCALEBYWIDTH,
	SCALEBYHEIGHT
}
