/*
 * Moves a launched bullet forward at Speed per second until its LifeTime runs out. On hitting a
 * DestroyableTarget it destroys that target, on hitting the aircraft it damages the active
 * aircraft, and in both cases it then removes itself. Anything else is passed through.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
	public float Speed = 1500;
	public float LifeTime = 3;

	bool launched;

	public void Launch()
	{
		launched = true;
	}

	void Update()
	{
		if (!launched || Master.Paused)
			return;
		transform.Translate(new Vector3(0, 0, Speed * Time.deltaTime), Space.Self);
		LifeTime -= Time.deltaTime;
		if (LifeTime <= 0)
			Destroy(gameObject);
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.GetComponent<DestroyableTarget>() != null)
			other.GetComponent<DestroyableTarget>().DestroyTarget();
		else if (EnBase.IsAircraft(other))
			Level.ActiveLevel.ActiveAircraft.Damage();
		else
			return;
		Destroy(gameObject);
	}
}
