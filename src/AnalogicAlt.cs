/*
 * Drives a dial needle from the active state's altitude: a coroutine samples it every half second,
 * and Update eases toward that sample and turns it into a Z rotation.
 */
using System.Collections;
using UnityEngine;

public class AnalogicAlt : MonoBehaviour
{
    public bool mode100;

    private float currentAltitude = 0;
    private float altitude = 0;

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
                altitude = StateManager.ActiveStateManager.Altitude / 0.3048f;
            }
            yield return new WaitForSeconds(.5f);
        }
    }

    void Update()
    {
        currentAltitude = Mathf.Lerp(currentAltitude, altitude, Time.deltaTime * 2);
        if (mode100)
        {
            // One full turn per 1000: a value of 250 gives -90 degrees, while the other branch
            // turns once per 10000.
            transform.localEulerAngles = new Vector3(0, 0, -(currentAltitude / 100f) * 36);
        }
        else
        {
            transform.localEulerAngles = new Vector3(0, 0, -(currentAltitude / 1000f) * 36);
        }
    }
}
