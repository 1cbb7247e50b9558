/*
 * Completes when Selected holds as many entries as Targets; InputManager adds only targets not yet
 * selected.
 */
using System.Collections.Generic;
using UnityEngine;

public class LevelStep_SelectTargets : LevelStep
{
	public List<GameObject> Targets = new List<GameObject>();
	public List<GameObject> Selected = new List<GameObject>();

	public override bool IsCompleted()
	{
		return Selected.Count == Targets.Count;
	}
}
