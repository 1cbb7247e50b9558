/*
 * Runs a mission as an ordered list of steps. Awake registers the level as active, spawns the
 * aircraft model and the controls, and Start sets playing and enters step 0. Each Update while
 * playing and unpaused ends the game on a crash. Otherwise, once the current step reports
 * completion, it enters the next step, or calls Win after the last. Entering a step starts it,
 * points the radar at its target, publishes the target name, shows its text and plays its audio.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level : MonoBehaviour
{
	public static Level ActiveLevel;

	public List<LevelStep> Steps = new List<LevelStep>();
	public LevelStep CurrentStep;
	public string LevelCompleteText;
	public string BriefingText;
	public Aircraft ActiveAircraft;
	public GameObject ActiveAircraftGo;
	public AircraftWeapon ActiveAircraftWeapon;
	public GameObject RadarCurrentWaypoint;
	public bool Recording;
	public Master Master;

	int currentStepIndex;
	GameObject controls;

	public virtual string AircraftModel
	{
		get
		{
			return "F4U";
		}
	}

	/// <summary>
	/// Depth-first search through all descendants that checks each child before that child's
	/// subtree. Gives null if no name matches.
	/// </summary>
	public static GameObject FindGO(GameObject parent, string name)
	{
		foreach (Transform child in parent.transform)
		{
			if (child.name == name)
				return child.gameObject;
			GameObject found = FindGO(child.gameObject, name);
			if (found != null)
				return found;
		}
		return null;
	}

	protected virtual void Awake()
	{
		ActiveLevel = this;
		Master = GameObject.Find("Master").GetComponent<Master>();
		// The prefab path comes from AircraftModel, which subclasses override; the default loads
		// Aircrafts/F4U.
		ActiveAircraftGo = (GameObject)Instantiate(Resources.Load("Aircrafts/" + AircraftModel));
		ActiveAircraft = ActiveAircraftGo.GetComponent<Aircraft>();
		ActiveAircraftWeapon = ActiveAircraftGo.GetComponentInChildren<AircraftWeapon>();
		InstantiateControls();
	}

	protected virtual void InstantiateControls()
	{
		controls = (GameObject)Instantiate(Resources.Load("Controls"));
	}

	void Start()
	{
		Master.GameState = eGameState.PLAYING;
		SetStep(0);
		StartIntro();
	}

	protected void ShowMessage(string text)
	{
		if (string.IsNullOrEmpty(text))
			return;
		GUIMessage message = controls.GetComponentInChildren<GUIMessage>();
		message.enabled = true;
		message.DisplayMessage(text, 0);
	}

	public virtual void StartIntro()
	{
		ShowMessage(Steps[0].MessageBriefing);
	}

	public virtual void SetStep(int StepIndex)
	{
		currentStepIndex = StepIndex;
		CurrentStep = Steps[StepIndex];
		CurrentStep.Start();
		RadarCurrentWaypoint = CurrentStep.TargetGO;
		StateManager.ActiveStateManager.SetTargetName(CurrentStep.TargetName);
		// Shows Message, or MessageBriefing when Message is empty; ShowMessage skips empty text.
		ShowMessage(string.IsNullOrEmpty(CurrentStep.Message) ? CurrentStep.MessageBriefing : CurrentStep.Message);
		GetComponent<AudioSource>().clip = Resources.Load("Audio/" + CurrentStep.AudioClipName) as AudioClip;
		GetComponent<AudioSource>().Play();
	}

	public virtual void Win()
	{
		Master.GameState = eGameState.MENU;
		ShowMessage(LevelCompleteText);
	}

	void Update()
	{
		if (Master.GameState != eGameState.PLAYING || Master.Paused)
			return;
		if (ActiveAircraft.Stato == eAereoState.ESPLOSO || ActiveAircraft.Stato == eAereoState.COLLISIONETERRA)
			Master.GameState = eGameState.MENU;
		else if (CurrentStep.IsCompleted())
		{
			if (currentStepIndex + 1 < Steps.Count)
				SetStep(currentStepIndex + 1);
			else
				Win();
		}
	}
}
