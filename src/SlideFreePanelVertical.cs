/*
 * Moves a panel vertically by dragging, then drifts it slowly upward until MaxY. Drag distance is
 * measured in fractions of the screen height from where the press began. On release the drag is
 * folded into currentY. Touch input uses the first touch and its finger id; mouse input is used
 * when Master.InputKeyboard is set.
 */
using UnityEngine;

using UnityEngine.UI;

public class SlideFreePanelVertical : SlidePanelBase 
{

	float deltaY;
	float firstY;
	float currentY;
	
	public float MaxY = 2;
	
	public override void SetPage(float OffsetX, float OffsetY)
	{
		// Only vertical pages are accepted; any nonzero X offset is ignored.
		if (OffsetX != 0)
			return;
		
		transform.localPosition = new Vector3(transform.localPosition.x, OffsetY, transform.localPosition.z);
		currentY = OffsetY;
	}
	
	void Update() 
	{
		if (!Master.InputKeyboard)
		{
	        if (Input.touchCount > 0)
	        {
	            Touch touch = Input.GetTouch(0);

	            switch (touch.phase)
	            {
	                case TouchPhase.Began:
	                    if (!dragging)
	                    {	
	                        fingerId = touch.fingerId;
	                        firstY = Input.mousePosition.y / Screen.height;
	                        dragging = true;
	                    }
	                    break;

	                case TouchPhase.Moved:
	                    if (dragging && touch.fingerId == fingerId)
	                    {
	                        // deltaY is the offset from the press point, not a per-frame step, so
	                        // the panel follows the finger to currentY + deltaY.
	                        deltaY = Input.mousePosition.y / Screen.height - firstY;
	                    }
	                    break;

	                case TouchPhase.Ended:
	                    if (dragging && touch.fingerId == fingerId)
	                    {
	                       	currentY += deltaY;
	                        deltaY = 0;
	                        fingerId = -1;
	                        dragging = false;
	                    }
	                    break;
	            }
	        }
		}
		else
		{
			if (!dragging)
			{
				if (Input.GetMouseButtonDown(0))
				{
					firstY = Input.mousePosition.y / Screen.height;
					dragging = true;
				}
			
			}
			else
				if (Input.GetMouseButtonUp(0))
				{
					currentY += deltaY;
					deltaY = 0;
					dragging = false;
					// Returning here skips this frame's positioning and drift.
					return;
				}
				else
					deltaY = Input.mousePosition.y / Screen.height - firstY;
		}
		
		
		
		if (deltaY != 0)
			transform.localPosition = new Vector3(transform.localPosition.x, currentY + deltaY, transform.localPosition.z);
		else
		{
			// Drift applies whenever deltaY is zero, including a press with no movement yet. It
			// adds deltaTime / 50, about 0.02 per second, so going from 0 to a MaxY of 2 takes
			// about 100 seconds.
			if (currentY < MaxY)
			{
				currentY = transform.localPosition.y + Time.deltaTime / 50.0f;
				transform.localPosition = new Vector3(transform.localPosition.x, currentY, transform.localPosition.z);
			}
		}
	}
	
}
