/*
 * Fades the texture's alpha at FadeSpeed per second, toward 1 while MovingBrake is set and back
 * down to 0.1 otherwise. At speed 2, a full fade-in from 0.1 takes 0.45 s.
 */
using UnityEngine;

public class GUITextureGear : MonoBehaviour
{
	public bool MovingBrake;
	public float CurrentAlpha = 0.1f;
	public float FadeSpeed = 2;

	void Update()
	{
		if (MovingBrake)
			CurrentAlpha = Mathf.Min(1, CurrentAlpha + FadeSpeed * Time.deltaTime);
		else
			CurrentAlpha = Mathf.Max(0.1f, CurrentAlpha - FadeSpeed * Time.deltaTime);
		Color color = GetComponent<GUITexture>().color;
		color.a = CurrentAlpha;
		GetComponent<GUITexture>().color = color;
	}
}
