/// <summary>
/// Takes the start pose from the TakeoffTag under TargetGO. After the base sets ATERRA, it switches
/// the state to INPONTE.
/// </summary>
public class LevelStep_TakeOffCarrier : LevelStep_TakeOff
{
	public override void Start()
	{
		UnityEngine.Transform tag = Level.FindGO(TargetGO, "TakeoffTag").transform;
		StartPosition = tag.position;
		StartAngle = tag.eulerAngles.y;
		base.Start();
		Aircraft.Stato = eAereoState.INPONTE;
	}
}
