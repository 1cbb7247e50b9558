/*
 * Records every ReplayObject on each physics step while playing. After InitReplay, when not
 * playing, it plays back one frame per step, starting at frame 1 because frame 0 is shown at once.
 * Nothing happens while paused.
 */
using UnityEngine;

public class Level_Replay : Level
{
	int replayFrame = -1;

	void FixedUpdate()
	{
		Recording = Master.GameState == eGameState.PLAYING;
		if (Recording && !Master.Paused)
		{
			foreach (ReplayObject replayObject in FindObjectsOfType<ReplayObject>())
				replayObject.Record();
		}
		else if (!Recording && replayFrame >= 0 && !Master.Paused)
		{
			foreach (ReplayObject replayObject in FindObjectsOfType<ReplayObject>())
				replayObject.ShowFrame(replayFrame);
			replayFrame++;
		}
	}

	public virtual void InitReplay()
	{
		replayFrame = 1;
		foreach (ReplayObject replayObject in FindObjectsOfType<ReplayObject>())
			replayObject.ShowFrame(0);
	}
}
