/*
 * Removes its whole game object when Bullet reports a hit.
 */
using UnityEngine;

public class DestroyableTarget : MonoBehaviour
{
	public void DestroyTarget()
	{
		Destroy(gameObject);
	}
}
