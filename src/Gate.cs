/*
 * Passes the current gate step when the aircraft's FuseCollider enters this gate during unpaused
 * play.
 */
using UnityEngine;

public class Gate : MonoBehaviour {

	void OnTriggerEnter(Collider other) {

		if(Master.GameState== eGameState.PLAYING && !Master.Paused)
		{
			if(other.name == "FuseCollider" && other.gameObject.transform.parent != null && other.gameObject.transform.parent.GetComponent<Aircraft>()!=null)
			{
				LevelStep_Gate step=Level.ActiveLevel.CurrentStep as LevelStep_Gate;
				// Only the gate set as the current step's TargetGO counts, so crossing any other
				// gate has no effect.
				if(step!=null && this.gameObject==step.TargetGO)
					step.Pass();
			}		
		}
	}
}
