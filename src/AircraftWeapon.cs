/*
 * While firing is on, spawns one bullet every Interval seconds from "Weapons/" plus the weapon
 * name, at this object's pose. FireStart zeroes the timer, so the first shot leaves on the next
 * Update.
 */
using UnityEngine;

public class AircraftWeapon : MonoBehaviour
{
	public string WeaponResourceName = string.Empty;
	public float Interval = 0.1f;

	bool firing;
	float timeLeft;

	public void FireStart()
	{
		firing = true;
		timeLeft = 0;
	}

	public void FireEnd()
	{
		firing = false;
	}

	void Update()
	{
		if (!firing || Master.Paused)
			return;
		timeLeft -= Time.deltaTime;
		if (timeLeft > 0)
			return;
		timeLeft += Interval;
		GameObject bullet = (GameObject)Instantiate(Resources.Load("Weapons/" + WeaponResourceName), transform.position, transform.rotation);
		bullet.GetComponentInChildren<Bullet>().Launch();
	}
}
