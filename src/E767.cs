/*
 * Moves the object forward along its local Z axis at Speed units per second during unpaused play.
 */
using UnityEngine;

public class E767 : ReplayObject {

	public float Speed = 150;
	
	void FixedUpdate () {
		if(Master.GameState == eGameState.PLAYING && !Master.Paused)
		{
			transform.Translate(new Vector3(0, 0, Speed * Time.deltaTime), Space.Self);
		}
	}
}
