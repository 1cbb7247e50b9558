/*
 * Enables this object's Projector only while the active aircraft is closer than Distance, checking
 * every Interval seconds in a coroutine that never exits.
 */
using UnityEngine;
using System.Collections;

public class AircraftDistance : MonoBehaviour {
	public float Interval = 1;
	public float Distance = 2000; 

	/// <summary>
	/// Cached state; the Projector is written only when the newly computed state differs from it.
	/// </summary>
	private bool enabledState = true;

	void Start () {
		StartCoroutine(UpdateValue());
	}

	private IEnumerator UpdateValue(){
		while(true){
			bool intState = false;

			// While paused or with no active level the check is skipped, and the projector keeps
			// its last state.
			if (!Master.Paused && Level.ActiveLevel != null){
				if(Vector3.Distance(transform.position,Level.ActiveLevel.ActiveAircraft.transform.position) < Distance){
					intState = true;
				}
	
				if(enabledState != intState){
					enabledState = intState;
					this.GetComponent<Projector>().enabled = enabledState;
				}
			}

			yield return new WaitForSeconds (Interval);
		}
	}
}
