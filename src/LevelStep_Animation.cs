/*
 * Spawns the ResourceAnimation prefab and plays its Animation when the step starts. The step
 * completes once that animation stops.
 */
using UnityEngine;

public class LevelStep_Animation : LevelStep
{
	public string ResourceAnimation;

	Animation animation;

	public override void Start()
	{
		animation = ((GameObject)Object.Instantiate(Resources.Load(ResourceAnimation))).GetComponent<Animation>();
		animation.Play();
	}

	public override bool IsCompleted()
	{
		return !animation.isPlaying;
	}
}
