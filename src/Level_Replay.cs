using UnityEngine;

public class Level_Replay : Level
{
	int replayFrame = -1;

	void FixedUpdate()
	{
		Recording = Master.GameState == eGameState.PLAYING;
		foreach (ReplayObject replayObject in FindObjectsOfType<ReplayObject>())
		{
			if (Recording && !Master.Paused)
				replayObject.Record();
			else if (!Recording && replayFrame >= 0)
				replayObject.ShowFrame(replayFrame);
		}
		if (!Recording && replayFrame >= 0)
			replayFrame++;
	}

	public virtual void InitReplay()
	{
		replayFrame = 0;
		foreach (ReplayObject replayObject in FindObjectsOfType<ReplayObject>())
			replayObject.ShowFrame(0);
	}
}
