/*
 * A button whose click calls InputManager's Select, which the brake key also triggers when
 * keyboard input is active and the game is not paused.
 */
using UnityEngine;

[ExecuteInEditMode]
public class GUISelectRemote : GUIControlButton 
{
	public override void Click()
	{
		InputManager.ActiveInputManager.Select();
	}

	protected override void Update()
	{
		base.Update();

		if (!Master.Paused && Master.InputKeyboard && Input.GetKeyDown(InputKeys.KeyBrake))
		{
			Click();
		}
	}
}
