/*
 * Holds the brake key as a settable static, B by default.
 */
using UnityEngine;

public class InputKeys
{
	public static KeyCode KeyBrake = KeyCode.B;
}
