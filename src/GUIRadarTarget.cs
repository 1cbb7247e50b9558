/*
 * Each physics step, places and turns this object's renderer as a marker for the current target,
 * using the aircraft and target state in StateManager. The marker shows only while the distance is
 * below Limit. When there is no target name, visibility is left as it was.
 */
using UnityEngine;

public class GUIRadarTarget : MonoBehaviour 
{

	/// <summary>
	/// Divides the distance into a local Y offset: a distance of 0.03 gives 0.03/50000.
	/// </summary>
	public float Factor = 50000;
	public float Limit = 0.06f;
	
	// Update is called once per frame
	void FixedUpdate () 
	{
		if (StateManager.ActiveStateManager != null)
		{
			Vector3 curPos = StateManager.ActiveStateManager.AircraftPosition;
			float CameraRotationY = StateManager.ActiveStateManager.AircraftEulerAngles.y;

			if (!string.IsNullOrEmpty(StateManager.ActiveStateManager.TargetName))
			{
				Vector3 targetPos = StateManager.ActiveStateManager.TargetPosition;

				float targetRotationY = StateManager.ActiveStateManager.TargetEulerAngles.y;

				float Distance = Vector3.Distance(curPos, targetPos);
				
				if (Distance < Limit)
				{
					float X = curPos.x - targetPos.x;
					float Z = curPos.z - targetPos.z;
					
					float targetAngle = Mathf.Atan2(X, Z) * Mathf.Rad2Deg - 270 - CameraRotationY;
					
					float angleEffects = targetAngle + 90;
					// Turns the marker by the bearing and by the target's heading relative to the
					// aircraft.
					float targetMarkerRotation = -targetRotationY + CameraRotationY + angleEffects;
					
					transform.localEulerAngles = new Vector3(0, 0, targetMarkerRotation);
					transform.localPosition = new Vector3(0, Distance/Factor, 0);
					GetComponent<Renderer>().enabled = true;
				}
				else
				{
					GetComponent<Renderer>().enabled = false;
				}
			}
		}
	}
}
