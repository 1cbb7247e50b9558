/*
 * Maps t from 0 to 1 onto an eased value. At t = 0.5 the quadratic curve gives 0.25 easing in and
 * 0.75 easing out.
 */
using UnityEngine;

public class Easing
{
	public static float EaseIn(float t, EasingType type)
	{
		if (type == EasingType.Sine)
			return 1 - Mathf.Cos(t * Mathf.PI / 2);
		return t * t;
	}

	public static float EaseOut(float t, EasingType type)
	{
		if (type == EasingType.Sine)
			return Mathf.Sin(t * Mathf.PI / 2);
		return t * (2 - t);
	}
}
