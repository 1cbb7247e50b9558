/*
 * Counts play time while playing and not paused, shown as minutes:seconds (125 s shows 2:05). With
 * Reverse set it counts down from Limit and returns to the menu at zero.
 */
using UnityEngine;

public class GUITime : MonoBehaviour
{
	public bool Reverse;
	public float Limit = 180;

	float timeElapsed;

	void Update()
	{
		if (Master.GameState != eGameState.PLAYING || Master.Paused)
			return;
		timeElapsed += Time.deltaTime;
		float shown = Reverse ? Mathf.Max(0, Limit - timeElapsed) : timeElapsed;
		GetComponent<GUIText>().text = string.Format("{0}:{1:00}", (int)shown / 60, (int)shown % 60);
		if (Reverse && shown <= 0)
			Master.GameState = eGameState.MENU;
	}
}
