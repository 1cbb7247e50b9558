/*
 * Turns trigger contacts during play into either a low-speed ground collision or a crash for the
 * active aircraft, ignoring trajectory, radar and bullet tags and any names listed in
 * IgnoreColliders.
 */
using UnityEngine;

public class Collisione : MonoBehaviour {

	public string IgnoreColliders = string.Empty;

	void OnTriggerEnter(Collider other) {		
		if(other.tag!="Trajectory" && other.tag!="Radar" && other.tag!="Bullet"  && Master.GameState== eGameState.PLAYING)
		{
			// This is a substring test on one string, so any name contained anywhere in
			// IgnoreColliders is skipped, and an empty name always matches.
			if(IgnoreColliders.Contains(other.name))
				return;
			if(Level.ActiveLevel.ActiveAircraft.Stato != eAereoState.ESPLOSO && Level.ActiveLevel.ActiveAircraft.Stato != eAereoState.COLLISIONETERRA)
			{
				// Touching something on the ground or in INPONTE below speed 30 counts as
				// CollisioneTerra instead of a crash.
				if((Level.ActiveLevel.ActiveAircraft.Stato == eAereoState.ATERRA || Level.ActiveLevel.ActiveAircraft.Stato == eAereoState.INPONTE) && Level.ActiveLevel.ActiveAircraft.Velocita < 30)
				{
					Level.ActiveLevel.ActiveAircraft.CollisioneTerra();
				}
				else
				{
					Level.ActiveLevel.ActiveAircraft.Collisione(other.gameObject.name);

					// A crash also destroys the hit object if it carries a DestroyableTarget.
					DestroyableTarget target = other.gameObject.GetComponent<DestroyableTarget>();
					if(target != null)
						target.DestroyTarget();
				}
			}
		}
	}
}
