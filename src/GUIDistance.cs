/*
 * Shows the distance from the aircraft to the target, refreshed once a second, in a GUIText or,
 * failing that, a TextMesh.
 */
using UnityEngine;
using System.Collections;

public class GUIDistance : MonoBehaviour
{

  void OnEnable()
  {
    StartCoroutine(updateValue());
  }

  IEnumerator updateValue()
  {
    while (true)
    {
      if (StateManager.ActiveStateManager != null)
      {
        float distance = Vector3.Distance(
          StateManager.ActiveStateManager.AircraftPosition,
          StateManager.ActiveStateManager.TargetPosition
          );
        if (GetComponent<GUIText>() != null)
        {
          // Divides by 1852, the metres in a nautical mile, so with world units in metres 5556
          // shows as "3.0".
          GetComponent<GUIText>().text = string.Format("{0:0.0}", distance / 1852f);
        }
        else
        {
          GetComponent<TextMesh>().text = string.Format("{0:0.0}", distance / 1852f);
        }
      }

      // Nothing is written while no StateManager is active; the loop keeps polling.
      yield return new WaitForSeconds(1f);
    }
  }
}
