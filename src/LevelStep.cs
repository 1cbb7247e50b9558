/*
 * Base mission step holding the texts, audio name and target that Level uses. Unless overridden,
 * it does nothing on start and never reports completion.
 */
using UnityEngine;

public class LevelStep
{
	public string Message;
	public string MessageBriefing;
	public string AudioClipName;
	public string TargetName;
	public GameObject TargetGO;
	public float Distance;

	protected Aircraft Aircraft
	{
		get { return Level.ActiveLevel.ActiveAircraft; }
	}

	public virtual void Start()
	{
	}

	public virtual bool IsCompleted()
	{
		return false;
	}
}
