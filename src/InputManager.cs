/*
 * Registers the active input manager and holds the airbrake value the aircraft reads. Escape
 * toggles pause during a level. The radar actions cycle through and select the targets of a
 * LevelStep_SelectTargets step. In the menu of a replay level, Select starts the replay instead.
 */
using System.Collections.Generic;
using UnityEngine;

public class InputManager : MonoBehaviour
{
	public static InputManager ActiveInputManager;

	public float Airbrake;
	public string ClientMenu;

	void Awake()
	{
		ActiveInputManager = this;
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape) && Level.ActiveLevel != null)
			SetPaused();
	}

	public void SetPaused()
	{
		// Each call flips the flag, so a second call resumes. Resuming passes an empty name, which
		// hides every menu.
		Master.Paused = !Master.Paused;
		if (!Master.Paused)
		{
			AnMenuController.ActiveMenuController.LoadMenu(string.Empty);
			return;
		}
		AnMenuController.ActiveMenuController.LoadMenu("pause");
		MenuMessage message = AnMenuController.ActiveMenuController.GetComponentInChildren<MenuMessage>();
		message.enabled = true;
		LevelStep step = Level.ActiveLevel.CurrentStep;
		// The text comes from the level's briefing, then the step's briefing, then the step's
		// message, then empty text.
		string text = string.IsNullOrEmpty(Level.ActiveLevel.BriefingText) ? step.MessageBriefing : Level.ActiveLevel.BriefingText;
		message.DisplayMessage(string.IsNullOrEmpty(text) ? step.Message ?? string.Empty : text, 0);
	}

	public void NextRadarTarget()
	{
		LevelStep_SelectTargets step = Level.ActiveLevel.CurrentStep as LevelStep_SelectTargets;
		if (step == null)
			return;
		List<GameObject> targets = step.Targets.FindAll(t => !step.Selected.Contains(t));
		if (targets.Count == 0)
			return;
		// Moves to the next unselected target after the current waypoint, wrapping around. If the
		// waypoint is not among them, IndexOf gives -1 and the first target is chosen. With three
		// targets left and the current at index 2, index 0 follows.
		Level.ActiveLevel.RadarCurrentWaypoint = targets[(targets.IndexOf(Level.ActiveLevel.RadarCurrentWaypoint) + 1) % targets.Count];
		StateManager.ActiveStateManager.SetTargetName(Level.ActiveLevel.RadarCurrentWaypoint.name);
	}

	public void Select()
	{
		Level_Replay replay = Level.ActiveLevel as Level_Replay;
		LevelStep_SelectTargets step = Level.ActiveLevel.CurrentStep as LevelStep_SelectTargets;
		if (Master.GameState == eGameState.MENU && replay != null)
			replay.InitReplay();
		else if (step != null && step.Targets.Contains(Level.ActiveLevel.RadarCurrentWaypoint) && !step.Selected.Contains(Level.ActiveLevel.RadarCurrentWaypoint))
			step.Selected.Add(Level.ActiveLevel.RadarCurrentWaypoint);
	}

	public void LoadClientMenu(string name)
	{
		ClientMenu = name;
	}
}
