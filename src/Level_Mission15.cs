/*
 * Defines the campaign's closing mission: take off from the carrier, fly toward so_ARP1 and end
 * with a water landing, with the campaign-complete text on success. SetStep damages the aircraft
 * and enables its water handling when the water-landing step starts. Win spawns a Schnellboot
 * beside the aircraft, and InitReplay removes that spawned boat so a replay starts without it.
 */
using System;
using UnityEngine;

public class Level_Mission15 : Level_MissionC1
{
	protected override void Awake()
	{
		this.LevelCompleteText = Localization.GetLocalizedString("msg_campaign1complete");
		this.BriefingText = Localization.GetLocalizedString("msg_mission15a");
		LevelStep_TakeOffCarrier l_takeoff = new LevelStep_TakeOffCarrier();
		l_takeoff.TargetName = "CAR";
		l_takeoff.TargetGO = GameObject.Find("Carrier");
		l_takeoff.Distance = 500f;
		l_takeoff.MessageBriefing = Localization.GetLocalizedString("msg_takeoffcarrier");
		l_takeoff.Message = Localization.GetLocalizedString("msg_clearedtakeoff");
		l_takeoff.AudioClipName = "takeoffcarrier";
		this.Steps.Add(l_takeoff);
		LevelStep_FlyTo l_flyto = new LevelStep_FlyTo();
		l_flyto.TargetName = "ARP1";
		l_flyto.TargetGO = GameObject.Find("so_ARP1");
		l_flyto.Distance = 14000f;
		l_flyto.MessageBriefing = Localization.GetLocalizedString("msg_landonairbase");
		l_flyto.Message = Localization.GetLocalizedString("msg_flytoairbase");
		l_flyto.AudioClipName = "flyairbase";
		this.Steps.Add(l_flyto);
		LevelStep_LandingWater l_landwater = new LevelStep_LandingWater();
		l_landwater.Message = Localization.GetLocalizedString("msg_mission15b");
		l_landwater.AudioClipName = "waterlanding";
		this.Steps.Add(l_landwater);
		base.Awake();
	}

	public override void InitReplay()
	{
		base.InitReplay();

		// Unity gives instantiated copies a "(Clone)" suffix, which is how the boat created in Win
		// is found here; only the first match is destroyed.
		if (GameObject.Find("Schnellboot(Clone)") != null)
			UnityEngine.Object.Destroy(GameObject.Find("Schnellboot(Clone)"));
	}

	public override void StartIntro()
	{
		if (!Master.Paused)
		{
			InputManager.ActiveInputManager.SetPaused();
		}
		AnMenuController.ActiveMenuController.LoadMenu("intro");
		InputManager.ActiveInputManager.LoadClientMenu("intro");
		AnMenuController.ActiveMenuController.GetComponentInChildren<IntroMessage>().enabled = true;
		AnMenuController.ActiveMenuController.GetComponentInChildren<IntroMessage>().DisplayMessage(Localization.GetLocalizedString("msg_mission15").Split('|'), 30f);
	}

	public override void Win()
	{
		base.Win();
		// The boat is placed 10 units to the aircraft's left (right vector times -10) with no
		// rotation.
		UnityEngine.Object.Instantiate(Resources.Load("Elements/Schnellboot"), Level.ActiveLevel.ActiveAircraft.transform.position + Level.ActiveLevel.ActiveAircraft.transform.right * -10f, Quaternion.identity);
	}

	public override void SetStep(int StepIndex)
	{
		base.SetStep(StepIndex);
		// Index 2 is the third step added in Awake, the water landing; indices 0 and 1 get only
		// the base behavior.
		if (StepIndex != 2)
		{
			return;
		}
		// The active aircraft must be an Aircraft_F4UW here, because the as cast gives null for
		// any other type.
		Aircraft_F4UW aircraft_F4UW = Level.ActiveLevel.ActiveAircraft as Aircraft_F4UW;
		aircraft_F4UW.Damage();
		aircraft_F4UW.EnableWater();
	}

	public override string AircraftModel
	{
		get
		{
			return "F4UW";
		}
	}
}
