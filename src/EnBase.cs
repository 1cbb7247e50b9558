/*
 * Sets Acquired while the aircraft is inside this trigger. IsAircraft accepts only a collider
 * named FuseCollider whose parent has an Aircraft.
 */
using UnityEngine;

public class EnBase : MonoBehaviour
{
	public bool Acquired;
	public int Ammo = 10;

	public static bool IsAircraft(Collider other)
	{
		return other.name == "FuseCollider" && other.transform.parent != null && other.transform.parent.GetComponent<Aircraft>() != null;
	}

	void OnTriggerEnter(Collider other)
	{
		if (IsAircraft(other))
			Acquired = true;
	}

	void OnTriggerExit(Collider other)
	{
		if (IsAircraft(other))
			Acquired = false;
	}
}
