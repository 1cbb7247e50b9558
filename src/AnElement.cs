/*
 * Abstract base that stores scale factors, horizontal and vertical alignment and offsets, and a
 * protected scale. Subclasses must implement Start.
 */
using UnityEngine;

public abstract class AnElement : MonoBehaviour
{
	public float ScaleFactor = 1;
	public float ScaleTabletFactor = 1;
	public eAnControlScaleType ScaleType;
	public eAnControlAlign Align;
	public float Offset;
	public eAnControlVAlign VAlign;
	public float VOffset;

	protected float scale;

	public abstract void Start();
}
