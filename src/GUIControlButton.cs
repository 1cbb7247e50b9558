/*
 * Turns presses inside the texture's screen rectangle into button events. It uses touches, or the
 * left mouse button when the keyboard flag is set. Press and release each send their configured
 * message to this object, and a release inside the rectangle also calls the virtual Click.
 */
using UnityEngine;

public class GUIControlButton : MonoBehaviour
{
	public string MessageDown;
	public string MessageUp;

	bool pressed;
	/// <summary>
	/// Remembers the finger that pressed the button, so only that finger's end or cancel releases
	/// it.
	/// </summary>
	int fingerId = -1;

	protected virtual void Update()
	{
		Rect rect = GetComponent<GUITexture>().GetScreenRect();
		if (!Master.InputKeyboard)
		{
			foreach (Touch touch in Input.touches)
			{
				if (!pressed && touch.phase == TouchPhase.Began && rect.Contains(touch.position))
				{
					fingerId = touch.fingerId;
					Press();
				}
				else if (pressed && touch.fingerId == fingerId && (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled))
					Release(touch.phase == TouchPhase.Ended && rect.Contains(touch.position));
			}
		}
		else if (!pressed && Input.GetMouseButtonDown(0) && rect.Contains(Input.mousePosition))
			Press();
		else if (pressed && Input.GetMouseButtonUp(0))
			Release(rect.Contains(Input.mousePosition));
	}

	void Press()
	{
		pressed = true;
		if (!string.IsNullOrEmpty(MessageDown))
			gameObject.SendMessage(MessageDown);
	}

	void Release(bool inside)
	{
		pressed = false;
		if (!string.IsNullOrEmpty(MessageUp))
			gameObject.SendMessage(MessageUp);
		if (inside)
			Click();
	}

	public virtual void Click()
	{
	}
}
