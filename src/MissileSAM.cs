/*
 * Homes on the object given to Launch, turning toward it and moving at the given speed each frame.
 * Within HitDistance it calls the active aircraft's Collisione and removes itself. It also removes
 * itself when LifeTime runs out.
 */
using UnityEngine;

public class MissileSAM : MonoBehaviour
{
	public float HitDistance = 5;
	public float LifeTime = 20;

	GameObject target;
	float speed;

	public void Launch(GameObject target, float speed)
	{
		this.target = target;
		this.speed = speed;
		tag = "EnemyMissile";
	}

	void Update()
	{
		if (target == null || Master.Paused)
			return;
		transform.rotation = Quaternion.LookRotation(target.transform.position - transform.position);
		transform.Translate(new Vector3(0, 0, speed * Time.deltaTime), Space.Self);
		LifeTime -= Time.deltaTime;
		if (Vector3.Distance(transform.position, target.transform.position) < HitDistance)
		{
			Level.ActiveLevel.ActiveAircraft.Collisione(name);
			Destroy(gameObject);
		}
		else if (LifeTime <= 0)
			Destroy(gameObject);
	}
}
