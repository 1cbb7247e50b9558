/*
 * Completes when the aircraft is closer to TargetGO than Distance.
 */
using UnityEngine;

public class LevelStep_FlyTo : LevelStep
{
	public override bool IsCompleted()
	{
		return Vector3.Distance(Aircraft.transform.position, TargetGO.transform.position) < Distance;
	}
}
