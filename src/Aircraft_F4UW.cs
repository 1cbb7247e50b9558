/// <summary>
/// Appends ",Ocean" to the IgnoreColliders text of each Collisione component in the aircraft.
/// </summary>
public class Aircraft_F4UW : Aircraft
{
	public void EnableWater()
	{
		foreach (Collisione part in GetComponentsInChildren<Collisione>())
			part.IgnoreColliders += ",Ocean";
	}
}
