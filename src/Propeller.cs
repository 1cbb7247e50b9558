/*
 * Spins the object about its local Z axis at 1000 + 2000 × Potenza degrees per second during play;
 * for example, Potenza 0.5 gives 2000 degrees per second.
 */
using UnityEngine;

public class Propeller : MonoBehaviour {
	
	void FixedUpdate () {
		if(Master.GameState == eGameState.PLAYING && !Master.Paused 
			&& Level.ActiveLevel!=null && Level.ActiveLevel.ActiveAircraft!=null)
		{
			transform.Rotate(
				0,
				0,
				(1000 + 2000 * Level.ActiveLevel.ActiveAircraft.Potenza) * Time.deltaTime);
		}
	}
}
