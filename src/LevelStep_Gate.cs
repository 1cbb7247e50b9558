/// <summary>
/// Completes only after Pass has been called.
/// </summary>
public class LevelStep_Gate : LevelStep
{
	bool passed;

	public void Pass()
	{
		passed = true;
	}

	public override bool IsCompleted()
	{
		return passed;
	}
}
