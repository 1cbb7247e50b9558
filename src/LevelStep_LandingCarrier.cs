/// <summary>
/// Completes when the aircraft is on deck, in state INPONTE, with speed under 0.1.
/// </summary>
public class LevelStep_LandingCarrier : LevelStep
{
	public override bool IsCompleted()
	{
		return Aircraft.Stato == eAereoState.INPONTE && Aircraft.Velocita < 0.1f;
	}
}
