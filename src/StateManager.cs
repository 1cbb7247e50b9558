/*
 * Every frame, mirrors the active aircraft's position, angles, altitude and speed and the radar
 * waypoint's pose, skipping when there is no level or aircraft. SetTargetName writes the name into
 * every GUILabelTarget's GUIText, or into its TextMesh when it has no GUIText.
 */
using UnityEngine;

public class StateManager : MonoBehaviour
{
	public static StateManager ActiveStateManager;

	public Vector3 AircraftPosition;
	public Vector3 AircraftEulerAngles;
	public float Altitude;
	public float Speed;
	public Vector3 TargetPosition;
	public Vector3 TargetEulerAngles;
	public string TargetName;

	void Awake()
	{
		ActiveStateManager = this;
	}

	void Update()
	{
		Level level = Level.ActiveLevel;
		if (level == null || level.ActiveAircraft == null)
			return;
		AircraftPosition = level.ActiveAircraft.transform.position;
		AircraftEulerAngles = level.ActiveAircraft.transform.eulerAngles;
		Altitude = AircraftPosition.y;
		Speed = level.ActiveAircraft.Velocita;
		// With no waypoint, the previous target pose is kept.
		if (level.RadarCurrentWaypoint != null)
		{
			TargetPosition = level.RadarCurrentWaypoint.transform.position;
			TargetEulerAngles = level.RadarCurrentWaypoint.transform.eulerAngles;
		}
	}

	public void SetTargetName(string name)
	{
		TargetName = name;
		foreach (GUILabelTarget label in FindObjectsOfType<GUILabelTarget>())
		{
			if (label.GetComponent<GUIText>() != null)
				label.GetComponent<GUIText>().text = name;
			else
				label.GetComponent<TextMesh>().text = name;
		}
	}
}
