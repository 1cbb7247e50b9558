/*
 * Holds the shared static game flags. Awake turns on keyboard input where touch is unsupported and
 * marks a tablet when the screen diagonal is at least 7 inches; 800x480 at 160 dpi gives about
 * 5.8.
 */
using System.Collections.Generic;
using UnityEngine;

public class Master : MonoBehaviour
{
	public static bool Paused;
	public static eGameState GameState;
	public static bool IsTablet;
	public static bool InputKeyboard;
	public static bool RemoteControlled;

	public List<string> PurchasedItems = new List<string>();

	void Awake()
	{
		InputKeyboard = !Input.touchSupported;
		IsTablet = Mathf.Sqrt(Screen.width * Screen.width + Screen.height * Screen.height) / Screen.dpi >= 7;
	}
}
