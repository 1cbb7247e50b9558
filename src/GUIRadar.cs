/*
 * Draws a radar overlay with Unity's immediate-mode GUI and turns taps, clicks or Left Shift on it
 * into target cycling. Start and Update build rectScreen, a square around the radar centre, whose
 * position comes from this transform's x and y read as fractions of the screen. OnGUI reads the
 * aircraft position and heading from StateManager, draws the current waypoint and nearby enemy
 * missiles at offsets from that centre, and starts or stops the aircraft's missile alarm. Distance
 * is rewritten for each missile checked, so when missiles exist it ends up holding the last one's
 * distance.
 */
using UnityEngine;

public class GUIRadar : MonoBehaviour 
{
	public Vector3 RadarPosition = Vector3.zero;

	/// <summary>
	/// World distances are divided by this to get a pixel offset from the radar centre.
	/// </summary>
	public float ScaleFactor = 100;
	/// <summary>
	/// Scaled by ScaleFactor: with the defaults the waypoint dot shows within 120/2*100 = 6000
	/// units and missiles within 120*100*0.8 = 9600.
	/// </summary>
	public float MaxDistance = 120f;
	
	public float RadarRadius = 1.0f;
	/// <summary>
	/// Fraction of screen height, used instead of RadarRadius when Master.IsTablet.
	/// </summary>
	public float RadarRadiusTablet = 1.0f;
	public float UpdateInterval = 0.5f;
	
	public Texture PointTexture;
	public Texture WayPointTexture;
	public Texture MissileTexture;

	[HideInInspector]
	public float Distance;
	[HideInInspector]
	public float TargetAngle;

	private float radarRadius = 1.0f;

	private Rect rectScreen;
	
	// Use this for initialization
	void Start () 
	{
		if (Master.IsTablet)
		{
			radarRadius = RadarRadiusTablet;
		}
		else
		{
			radarRadius = RadarRadius;
		}

		// Bottom-origin pixels, so it can be tested against mouse and touch positions. With a
		// 1000x800 screen, position (0.9, 0.2) and radius 0.1: x = 900-80 = 820, y = 80, and each
		// side is 200.
		rectScreen = new Rect(transform.position.x * Screen.width - (radarRadius * Screen.height), (transform.position.y - radarRadius) * Screen.height, (radarRadius * Screen.height) * 2.5f, (radarRadius *  Screen.height) * 2.5f);
	}

	private void OnGUI()
	{	
		// Nothing is drawn while not playing, while paused, or while remote-controlled during a
		// recording.
		if (Master.GameState != eGameState.PLAYING || Master.Paused || (Master.RemoteControlled && Level.ActiveLevel.Recording))
		{
			return;
		}

		Vector3 Pos = StateManager.ActiveStateManager.AircraftPosition;
		float CamEulY = StateManager.ActiveStateManager.AircraftEulerAngles.y;

		if (Level.ActiveLevel.RadarCurrentWaypoint != null)
		{
			Vector3 TargetPos = StateManager.ActiveStateManager.TargetPosition;
			float targetAngle = StateManager.ActiveStateManager.TargetEulerAngles.y;

			Distance = Vector3.Distance(Pos, TargetPos);

			float X = Pos.x - TargetPos.x;
			float Z = Pos.z - TargetPos.z;
			
			// The bearing from target to aircraft, taken from +Z, is offset by -270 and by the
			// aircraft heading so the radar turns with the aircraft.
			float angle = Mathf.Atan2(X, Z) * Mathf.Rad2Deg - 270 - CamEulY;
			
			float AngleMarker = targetAngle - CamEulY;
			
			float xScrDist = 0.0f;
			float yScrDist = 0.0f;
			
			TargetAngle = angle + 90;
			
			// Polar to screen offset. For example, a distance of 500 at angle 0 gives x = 5 px
			// when ScaleFactor is 100.
			xScrDist = Distance * Mathf.Cos(angle * Mathf.Deg2Rad);
			yScrDist = Distance * Mathf.Sin(angle * Mathf.Deg2Rad);
			
			xScrDist /= ScaleFactor;
			yScrDist /= ScaleFactor;
			
			// Each RotateAroundPivot changes GUI.matrix, so it is restored after drawing. Without
			// this the rotations would pile up on later draws.
			Matrix4x4 OldMatrix = GUI.matrix;
			
			if (Distance <= MaxDistance/2*ScaleFactor)
			{
				// GUI y grows downward, so the centre's y is Screen.height minus the transform's
				// scaled y.
				GUIUtility.RotateAroundPivot(AngleMarker, new Vector2(transform.position.x * Screen.width + xScrDist, Screen.height - transform.position.y * Screen.height + yScrDist));
				GUI.DrawTexture(new Rect(transform.position.x * Screen.width - 5 + xScrDist, Screen.height - transform.position.y * Screen.height - 5 + yScrDist, 10, 10), PointTexture);
				
				GUI.matrix = OldMatrix;
			}
			
			// The waypoint arrow is drawn at the rim at any distance, rotated about the radar
			// centre.
			GUIUtility.RotateAroundPivot(angle + 90, new Vector2(transform.position.x * Screen.width, Screen.height - transform.position.y * Screen.height));
			GUI.DrawTexture(new Rect(transform.position.x * Screen.width - 2, Screen.height - transform.position.y * Screen.height - radarRadius * Screen.height, 5, 7), WayPointTexture);

			GUI.matrix = OldMatrix;
		}
		
		GameObject[] missiles = GameObject.FindGameObjectsWithTag("EnemyMissile");
		
		if (missiles.Length > 0)
		{
			foreach (GameObject mslObj in missiles)
			{
				Distance = Vector3.Distance(Pos, mslObj.transform.position);
				
				// The isPlaying check keeps the alarm from restarting on every OnGUI call.
				if (Distance <= MaxDistance*ScaleFactor*0.8f)
				{
					if (!Level.ActiveLevel.ActiveAircraft.goAudioMissileAlarm.GetComponent<AudioSource>().isPlaying)
					{
						Level.ActiveLevel.ActiveAircraft.goAudioMissileAlarm.GetComponent<AudioSource>().Play();
					}

					float X = Pos.x - mslObj.transform.position.x;
					float Z = Pos.z - mslObj.transform.position.z;
					
					float targetAngle = Mathf.Atan2(X, Z) * Mathf.Rad2Deg - 270 - CamEulY;
					
					float xScrDist = Distance * Mathf.Cos(targetAngle * Mathf.Deg2Rad) / ScaleFactor;
					float yScrDist = Distance * Mathf.Sin(targetAngle * Mathf.Deg2Rad) / ScaleFactor;
				
					Vector2 MPos = new Vector2(transform.position.x * Screen.width + xScrDist, Screen.height - transform.position.y * Screen.height + yScrDist);
					
					// MPos is in GUI space, where y points down, so y is flipped back before
					// testing it against rectScreen.
					if (rectScreen.Contains(new Vector2(MPos.x, Screen.height-MPos.y)))
					{
						GUI.DrawTexture(new Rect(MPos.x - 2, MPos.y - 2, 5, 5), MissileTexture);
					}
				}
			}
		}
		else
		{
			// The alarm stops only when no tagged missiles remain; missiles out of range leave it
			// playing.
			if (Level.ActiveLevel.ActiveAircraft.goAudioMissileAlarm.GetComponent<AudioSource>().isPlaying)
			{
				Level.ActiveLevel.ActiveAircraft.goAudioMissileAlarm.GetComponent<AudioSource>().Stop();
			}
		}
	}

	private void Update()
	{
		if (Master.Paused || Master.GameState != eGameState.PLAYING)
		{
			return;
		}

		// Left Shift cycles the target and returns, so rectScreen is not refreshed on that frame.
		if (!Master.Paused && Master.InputKeyboard && Input.GetKeyDown(KeyCode.LeftShift))
		{
			InputManager.ActiveInputManager.NextRadarTarget();

			return;
		}

		rectScreen = new Rect(transform.position.x * Screen.width - (radarRadius * Screen.height), (transform.position.y - radarRadius) * Screen.height, (radarRadius * Screen.height) * 2.5f, (radarRadius *  Screen.height) * 2.5f);

		if (!Master.InputKeyboard)
		{
			if (Input.touchCount > 0)
			{
				foreach (Touch aTouch in Input.touches)
				{
					// Only touches that begin this frame count. Two such taps inside the rect
					// advance the target twice.
					if (rectScreen.Contains(aTouch.position) && aTouch.phase == TouchPhase.Began)
					{
						InputManager.ActiveInputManager.NextRadarTarget();
					}
				}
			}
		}
		else
		{
			if (Input.GetMouseButtonDown(0) && rectScreen.Contains(Input.mousePosition))
			{
				InputManager.ActiveInputManager.NextRadarTarget();
			}
		}
	}
}
