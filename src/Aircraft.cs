/*
 * Holds the aircraft's speed, state and health, and slows it each physics step while it is on the
 * ground or on the deck. Hits and crashes set a final state and zero the speed.
 */
using UnityEngine;

public class Aircraft : MonoBehaviour
{
	public float Velocita;
	public float StallSpeed = 40;
	public float Potenza;
	public eAereoState Stato;
	public int Health = 100;
	public int InitialHealth = 100;
	public bool HookEnabled = true;
	public GameObject goAudioMissileAlarm;
	public float BrakeDeceleration = 10;

	float arrestDeceleration;

	void FixedUpdate()
	{
		if (Master.Paused)
			return;
		if (Stato == eAereoState.ATERRA || Stato == eAereoState.INPONTE)
			Velocita = Mathf.Max(0, Velocita - (arrestDeceleration + BrakeDeceleration * InputManager.ActiveInputManager.Airbrake) * Time.deltaTime);
		else
			arrestDeceleration = 0;
	}

	public void AgganciatoCavo(int cavo)
	{
		// Half the speed at the catch, so with no airbrake the aircraft stops in two seconds: 60
		// drops by 30 per second.
		arrestDeceleration = Velocita / 2;
	}

	public void Collisione(string name)
	{
		Stato = eAereoState.ESPLOSO;
		Velocita = 0;
	}

	public void CollisioneTerra()
	{
		Stato = eAereoState.COLLISIONETERRA;
		Velocita = 0;
	}

	public void Damage()
	{
		// Each hit removes a quarter of the initial health, so four hits from full health end in
		// Collisione.
		Health -= InitialHealth / 4;
		FindObjectOfType<GUIHealth>().UpdateHealth();
		if (Health <= 0)
			Collisione(name);
	}
}
