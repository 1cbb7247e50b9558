/*
 * Appends the object's position and rotation on each Record call and restores the pair at a given
 * index. An index past the end leaves the object where it is.
 */
using System.Collections.Generic;
using UnityEngine;

public class ReplayObject : MonoBehaviour
{
	List<Vector3> positions = new List<Vector3>();
	List<Quaternion> rotations = new List<Quaternion>();

	public void Record()
	{
		positions.Add(transform.position);
		rotations.Add(transform.rotation);
	}

	public void ShowFrame(int frame)
	{
		if (frame >= positions.Count)
			return;
		transform.position = positions[frame];
		transform.rotation = rotations[frame];
	}
}
