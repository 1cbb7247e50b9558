/*
 * Places the aircraft at StartPosition facing StartAngle, stopped and in state ATERRA. Completes
 * once it is flying and farther than Distance from TargetGO.
 */
using UnityEngine;

public class LevelStep_TakeOff : LevelStep
{
	public Vector3 StartPosition;
	public float StartAngle;

	public override void Start()
	{
		Aircraft.transform.position = StartPosition;
		Aircraft.transform.eulerAngles = new Vector3(0, StartAngle, 0);
		Aircraft.Velocita = 0;
		Aircraft.Stato = eAereoState.ATERRA;
	}

	public override bool IsCompleted()
	{
		return Aircraft.Stato == eAereoState.INVOLO && Vector3.Distance(Aircraft.transform.position, TargetGO.transform.position) > Distance;
	}
}
