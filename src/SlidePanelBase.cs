/*
 * Abstract base for panels whose page offset is set through SetPage; it keeps a drag flag and a
 * finger id starting at -1.
 */
using UnityEngine;

public abstract class SlidePanelBase : MonoBehaviour
{
	protected bool dragging;
	protected int fingerId = -1;

	public abstract void SetPage(float OffsetX, float OffsetY);
}
