/// <summary>
/// Picks Easing's sine curve; any value other than Sine gets the quadratic curve.
/// </summary>
public enum EasingType
{
	Quadratic,
	Sine
}
