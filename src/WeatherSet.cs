/*
 * Registers the last awakened instance as active and holds a Lights flag.
 */
using UnityEngine;

public class WeatherSet : MonoBehaviour
{
	public static WeatherSet ActiveWeatherSet;

	public bool Lights;

	void Awake()
	{
		ActiveWeatherSet = this;
	}
}
