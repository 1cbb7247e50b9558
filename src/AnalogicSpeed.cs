/*
 * Smooths the active state's speed, sampled every half second by a coroutine, into a needle
 * rotation on a two-slope dial.
 */
using System.Collections;
using UnityEngine;

public class AnalogicSpeed : MonoBehaviour
{
    private float currentSpeed=0;
    private float speed=0;

    private void OnEnable()
    {
        StartCoroutine(updateValue());
    }

    IEnumerator updateValue()
    {
        while (true)
        {
            if (StateManager.ActiveStateManager != null)
            {
                speed = StateManager.ActiveStateManager.Speed / 0.514444f;
            }
            yield return new WaitForSeconds(.5f);
        }
    }

    void Update()
    {
        currentSpeed = Mathf.Lerp (currentSpeed, speed, Time.deltaTime*2);
        // Below 240 the needle moves 0.75 degrees per unit, reaching -180 at 240; beyond that the
        // slope drops, so 360 gives -180 - 35.5 = -215.5.
        if (currentSpeed <= 240f) {
			transform.localEulerAngles = new Vector3 (0, 0, -0.75f * currentSpeed);
		} else if (currentSpeed > 240f) {
			transform.localEulerAngles = new Vector3 (0, 0, -180 - 0.29583332f* (currentSpeed - 240));
		} else {
			transform.localEulerAngles = new Vector3 (0, 0, -322);
		}
	}
}
