/// <summary>
/// Reuses the airbase test unchanged: state ATERRA and speed under 0.1.
/// </summary>
public class LevelStep_LandingWater : LevelStep_LandingAirbase
{
}
