/*
 * Shows four particle trails only while this object's trigger overlaps a collider named "Ocean".
 * Start clears and silences all four, entering the ocean switches them on, and leaving it switches
 * them off. On every physics step spent inside, the emission rates are rescaled from the active
 * aircraft's speed relative to its stall speed, and the three secondary trails are toggled by a
 * speed threshold of 10. The main trail is also pinned to a height of 0.2 on enter and on every
 * step.
 */
using UnityEngine;

public class AircraftBoatTrail : MonoBehaviour {

	/// <summary>
	/// Main trail: it is the only one repositioned, and it keeps emitting at any speed while in the
	/// ocean, with rates of 18 × factor and 5 + 18 × factor.
	/// </summary>
	public GameObject BoatTrail;
	/// <summary>
	/// Secondary trails, which emit only above a speed of 10 and use larger rates than the main
	/// trail.
	/// </summary>
	public GameObject BoatTrail1;
	public GameObject BoatTrail2;
	public GameObject BoatTrail3;

	// Use this for initialization
	public void Start () {
		// Clearing first removes any particles already spawned, so nothing shows before the first
		// ocean contact.
		BoatTrail.GetComponent<ParticleEmitter>().ClearParticles();
		BoatTrail.GetComponent<ParticleEmitter>().emit = false;
		BoatTrail1.GetComponent<ParticleEmitter>().ClearParticles();
		BoatTrail1.GetComponent<ParticleEmitter>().emit = false;
		BoatTrail2.GetComponent<ParticleEmitter>().ClearParticles();
		BoatTrail2.GetComponent<ParticleEmitter>().emit = false;
		BoatTrail3.GetComponent<ParticleEmitter>().ClearParticles();
		BoatTrail3.GetComponent<ParticleEmitter>().emit = false;
	}

	void OnTriggerEnter(Collider other)
	{

		if(other.name == "Ocean")
		{
			BoatTrail.GetComponent<ParticleEmitter>().emit = true;
			BoatTrail.transform.position = new Vector3(BoatTrail.transform.position.x, 0.2f, BoatTrail.transform.position.z);
			BoatTrail1.GetComponent<ParticleEmitter>().emit = true;
			BoatTrail2.GetComponent<ParticleEmitter>().emit = true;
			BoatTrail3.GetComponent<ParticleEmitter>().emit = true;
		}
	}
	
	void OnTriggerStay(Collider other)
	{
		if(other.name == "Ocean")
		{
			// The factor is 0.1 + (1 - max(0, (StallSpeed - Velocita) / StallSpeed)), which rises
			// from 0.1 at rest to 1.1 at or above stall speed. For example, StallSpeed 50 and
			// Velocita 25 give 0.6, so min 10.8 and max 15.8.
			BoatTrail.GetComponent<ParticleEmitter>().minEmission = 18 * (0.1f + (1-Mathf.Max(0,(Level.ActiveLevel.ActiveAircraft.StallSpeed-Level.ActiveLevel.ActiveAircraft.Velocita)/Level.ActiveLevel.ActiveAircraft.StallSpeed)));
			
			BoatTrail.GetComponent<ParticleEmitter>().maxEmission = 5 +18 * (0.1f + (1-Mathf.Max(0,(Level.ActiveLevel.ActiveAircraft.StallSpeed-Level.ActiveLevel.ActiveAircraft.Velocita)/Level.ActiveLevel.ActiveAircraft.StallSpeed)));
			if(Level.ActiveLevel.ActiveAircraft.Velocita > 10)
			{
				BoatTrail1.GetComponent<ParticleEmitter>().emit = true;
				BoatTrail2.GetComponent<ParticleEmitter>().emit = true;
				BoatTrail3.GetComponent<ParticleEmitter>().emit = true;
				// The same factor is scaled by 20 for the minimum and by 30 plus 5 for the
				// maximum; at or above stall speed that gives a min of 22 and a max of 38.
				BoatTrail1.GetComponent<ParticleEmitter>().minEmission = 20 * (0.1f + (1-Mathf.Max(0,(Level.ActiveLevel.ActiveAircraft.StallSpeed-Level.ActiveLevel.ActiveAircraft.Velocita)/Level.ActiveLevel.ActiveAircraft.StallSpeed)));
				BoatTrail2.GetComponent<ParticleEmitter>().minEmission = 20 * (0.1f + (1-Mathf.Max(0,(Level.ActiveLevel.ActiveAircraft.StallSpeed-Level.ActiveLevel.ActiveAircraft.Velocita)/Level.ActiveLevel.ActiveAircraft.StallSpeed)));
				BoatTrail3.GetComponent<ParticleEmitter>().minEmission = 20 * (0.1f + (1-Mathf.Max(0,(Level.ActiveLevel.ActiveAircraft.StallSpeed-Level.ActiveLevel.ActiveAircraft.Velocita)/Level.ActiveLevel.ActiveAircraft.StallSpeed)));
				BoatTrail1.GetComponent<ParticleEmitter>().maxEmission = 5 +30 * (0.1f + (1-Mathf.Max(0,(Level.ActiveLevel.ActiveAircraft.StallSpeed-Level.ActiveLevel.ActiveAircraft.Velocita)/Level.ActiveLevel.ActiveAircraft.StallSpeed)));
				BoatTrail2.GetComponent<ParticleEmitter>().maxEmission = 5 +30 * (0.1f + (1-Mathf.Max(0,(Level.ActiveLevel.ActiveAircraft.StallSpeed-Level.ActiveLevel.ActiveAircraft.Velocita)/Level.ActiveLevel.ActiveAircraft.StallSpeed)));
				BoatTrail3.GetComponent<ParticleEmitter>().maxEmission = 5 +30 * (0.1f + (1-Mathf.Max(0,(Level.ActiveLevel.ActiveAircraft.StallSpeed-Level.ActiveLevel.ActiveAircraft.Velocita)/Level.ActiveLevel.ActiveAircraft.StallSpeed)));
			}
			else
			{
				// At speed 10 or below, only the main trail keeps emitting.
				BoatTrail1.GetComponent<ParticleEmitter>().emit = false;
				BoatTrail2.GetComponent<ParticleEmitter>().emit = false;
				BoatTrail3.GetComponent<ParticleEmitter>().emit = false;
			}
			
			
			// Only Y is overwritten, and it is re-applied every step so the trail is held at 0.2
			// while X and Z keep their current values.
			BoatTrail.transform.position = new Vector3(BoatTrail.transform.position.x, 0.2f, BoatTrail.transform.position.z);
		}
	}
	void OnTriggerExit(Collider other)
	{
		if(other.name == "Ocean")
		{
			BoatTrail.GetComponent<ParticleEmitter>().emit = false;
			BoatTrail1.GetComponent<ParticleEmitter>().emit = false;
			BoatTrail2.GetComponent<ParticleEmitter>().emit = false;
			BoatTrail3.GetComponent<ParticleEmitter>().emit = false;
		}
	}
}
