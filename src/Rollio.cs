using UnityEngine;

/// <summary>
/// Rocks the object side to side about its Z axis: each cycle eases the angle up to a peak over
/// half its length and back down, then draws a new random length and peak and flips the side.
/// </summary>
public class Rollio : MonoBehaviour {
	public float RollTime   = 10f;
	public float RollAngle  = 10f;
	public float RollTimeVariation;
	public float RollAngleVariation;

	private float currentRollTime;
	private float currentRollAngle;

	private float elapsedRollTime;

	private float zAngle;
	private float zAngleMult = 1f;

	private void Start() {
		elapsedRollTime      = 0;
		currentRollTime      = RollTime  + Random.Range(-RollTimeVariation, RollTimeVariation);
		currentRollAngle     = RollAngle + Random.Range(-RollAngleVariation, RollAngleVariation);
	}

	private void FixedUpdate() {
		elapsedRollTime += Time.deltaTime;

		if (elapsedRollTime < currentRollTime / 2) {
			zAngle = Easing.EaseOut((elapsedRollTime) / (currentRollTime / 2), EasingType.Sine) * currentRollAngle;

		} else if (elapsedRollTime < currentRollTime) {
			// The second half mirrors the first by counting the time remaining, so the angle falls
			// back toward zero as the cycle ends.
			zAngle = Easing.EaseOut((currentRollTime - elapsedRollTime) / (currentRollTime / 2), EasingType.Sine) * currentRollAngle;

		} else {
			elapsedRollTime = 0;
			currentRollTime  = RollTime  + Random.Range(-RollTimeVariation, RollTimeVariation);
			currentRollAngle = RollAngle + Random.Range(-RollAngleVariation, RollAngleVariation);
			zAngleMult = zAngleMult * -1;
		}

		transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, zAngle * zAngleMult);
	}
}
