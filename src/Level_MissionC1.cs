/// <summary>
/// A replay level with no behaviour of its own.
/// </summary>
public class Level_MissionC1 : Level_Replay
{
}
