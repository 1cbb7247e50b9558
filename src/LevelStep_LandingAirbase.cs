/// <summary>
/// Completes when the aircraft is in state ATERRA with speed under 0.1.
/// </summary>
public class LevelStep_LandingAirbase : LevelStep
{
	public override bool IsCompleted()
	{
		return Aircraft.Stato == eAereoState.ATERRA && Aircraft.Velocita < 0.1f;
	}
}
