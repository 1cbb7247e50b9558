/*
 * Sizes and places a GUITexture element once, in Start, on a screen where 0 to 1 spans each axis.
 * It picks the tablet or normal scale factor and applies it to one axis. The other axis is derived
 * from the screen and texture aspect ratios so the image is not stretched. When Absolute is set,
 * the parent's lossyScale is divided out. The chosen alignment then pins an edge at the given
 * offset.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnTexture : AnElement 
{
	public bool Absolute = false;
		
	// Use this for initialization
	public override void Start ()
	{
		if (Master.IsTablet)
			scale = ScaleTabletFactor;
		else
			scale = ScaleFactor;
		// Example for SCALEBYWIDTH with scale 0.2, a 1600x900 screen and a 256x128 texture: x =
		// 0.2, y = 0.2 * 1600 / 900 * 128 / 256 ≈ 0.178.
		if (ScaleType == eAnControlScaleType.SCALEBYWIDTH)
			if (Absolute)
				transform.localScale = new Vector3(1.0f / transform.parent.lossyScale.x * scale, 1.0f/transform.parent.lossyScale.y * scale * Screen.width / Screen.height * GetComponent<GUITexture>().texture.height / GetComponent<GUITexture>().texture.width, 1.0f);
			else
				transform.localScale = new Vector3(scale, scale * Screen.width / Screen.height * GetComponent<GUITexture>().texture.height / GetComponent<GUITexture>().texture.width, 1.0f);
		else
			if (Absolute)
				transform.localScale = new Vector3(1.0f / transform.parent.lossyScale.x * scale * Screen.height / Screen.width * GetComponent<GUITexture>().texture.width / GetComponent<GUITexture>().texture.height, 1.0f/transform.parent.lossyScale.y * scale, 1.0f);
			else
				transform.localScale = new Vector3(scale * Screen.height / Screen.width * GetComponent<GUITexture>().texture.width / GetComponent<GUITexture>().texture.height, scale, 1.0f);
		
		
		// Position is the element's centre, so half the scaled width plus Offset puts the left
		// edge at Offset. Any other Align leaves x unchanged.
		if (Align == eAnControlAlign.LEFT)
			transform.localPosition = new Vector3(transform.localScale.x / 2 + Offset,  transform.localPosition.y, transform.localPosition.z);
		else
			if (Align == eAnControlAlign.RIGHT)
				transform.localPosition = new Vector3(1.0f - (transform.localScale.x / 2 + Offset),  transform.localPosition.y, transform.localPosition.z);
			
		// Top mirrors left on y: 1 minus half the height minus VOffset puts the top edge VOffset
		// below the screen top.
		if (VAlign == eAnControlVAlign.TOP)
			transform.localPosition = new Vector3(transform.localPosition.x,  1.0f - transform.localScale.y / 2 - VOffset, transform.localPosition.z);
		else
			if (VAlign == eAnControlVAlign.BOTTOM)
				transform.localPosition = new Vector3(transform.localPosition.x,  transform.localScale.y / 2 + VOffset, transform.localPosition.z);
	}
	

}
