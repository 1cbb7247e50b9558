/*
 * Shows lines one at a time, splitting the duration evenly between them, so 3 lines over 9 s give
 * 3 s each. After the last line's time it toggles pause through the input manager.
 */
using UnityEngine;

public class IntroMessage : MonoBehaviour
{
	string[] lines;
	int line;
	float lineDuration;
	float timeElapsed;

	public void DisplayMessage(string[] lines, float duration)
	{
		this.lines = lines;
		line = 0;
		timeElapsed = 0;
		lineDuration = duration / lines.Length;
		GetComponentInChildren<GUIMessageIntro>().DisplayMessage(lines[0], lineDuration);
	}

	void Update()
	{
		if (lines == null)
			return;
		timeElapsed += Time.deltaTime;
		if (timeElapsed < lineDuration)
			return;
		timeElapsed = 0;
		line++;
		if (line < lines.Length)
		{
			GUIMessageIntro message = GetComponentInChildren<GUIMessageIntro>();
			message.enabled = true;
			message.AddMessage(lines[line], lineDuration);
		}
		else
		{
			lines = null;
			InputManager.ActiveInputManager.SetPaused();
		}
	}
}
