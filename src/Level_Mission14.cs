/*
 * Builds a carrier strike mission as an ordered list of steps: take off from the carrier, fly to
 * the port, select its three targets, play two animations, fly back and land on the carrier. Each
 * step is configured and appended to Steps, and base.Awake runs last so it sees the full list.
 * StartIntro pauses input if needed and shows the intro menu with this mission's text.
 */
using System;
using UnityEngine;

public class Level_Mission14 : Level_MissionC1
{
	protected override void Awake()
	{
		this.LevelCompleteText = Localization.GetLocalizedString("msg_missioncomplete");
		this.BriefingText = Localization.GetLocalizedString("msg_mission14a");
		LevelStep_TakeOffCarrier l_takeoff = new LevelStep_TakeOffCarrier();
		l_takeoff.TargetName = "CAR";
		l_takeoff.TargetGO = GameObject.Find("Carrier");
		l_takeoff.Distance = 500f;
		l_takeoff.MessageBriefing = Localization.GetLocalizedString("msg_takeoffcarrier");
		l_takeoff.Message = Localization.GetLocalizedString("msg_clearedtakeoff");
		l_takeoff.AudioClipName = "takeoffcarrier";
		this.Steps.Add(l_takeoff);
		LevelStep_FlyTo l_flyto = new LevelStep_FlyTo();
		l_flyto.TargetName = "PRT";
		l_flyto.TargetGO = GameObject.Find("Port");
		l_flyto.Distance = 3000f;
		l_flyto.Message = Localization.GetLocalizedString("msg_flytotarget");
		l_flyto.AudioClipName = "flytotarget";
		this.Steps.Add(l_flyto);
		LevelStep_SelectTargets l_step_selecttarget = new LevelStep_SelectTargets();
		l_step_selecttarget.TargetName = "PRT";
		l_step_selecttarget.TargetGO = GameObject.Find("Port");
		l_step_selecttarget.Message = Localization.GetLocalizedString("msg_selecttargets");
		l_step_selecttarget.MessageBriefing = Localization.GetLocalizedString("msg_selecttargets");
		l_step_selecttarget.AudioClipName = "selecttargets";
		// The three targets are looked up by scene name and added to the step's Targets list in
		// the order TAR1, TAR2, TAR3.
		l_step_selecttarget.Targets.Add(GameObject.Find("TAR1"));
		l_step_selecttarget.Targets.Add(GameObject.Find("TAR2"));
		l_step_selecttarget.Targets.Add(GameObject.Find("TAR3"));
		this.Steps.Add(l_step_selecttarget);
		LevelStep_Animation l_step_anim1 = new LevelStep_Animation();
		l_step_anim1.ResourceAnimation = "Animation1";
		l_step_anim1.Message = Localization.GetLocalizedString("msg_bombing");
		l_step_anim1.AudioClipName = "ok2";
		this.Steps.Add(l_step_anim1);
		// The second animation step sets only its resource name, so it has no message or audio
		// clip of its own.
		LevelStep_Animation l_step_anim2 = new LevelStep_Animation();
		l_step_anim2.ResourceAnimation = "Animation4";
		this.Steps.Add(l_step_anim2);
		// The return leg uses the same 5000 distance, message and audio clip as the carrier flight
		// in Level_Mission13.
		LevelStep_FlyTo l_step_flyto = new LevelStep_FlyTo();
		l_step_flyto.TargetName = "CAR";
		l_step_flyto.TargetGO = GameObject.Find("Carrier");
		l_step_flyto.Distance = 5000f;
		l_step_flyto.Message = Localization.GetLocalizedString("msg_flytocarrier");
		l_step_flyto.AudioClipName = "flycarrier";
		this.Steps.Add(l_step_flyto);
		LevelStep_LandingCarrier l_step_landing = new LevelStep_LandingCarrier();
		l_step_landing.TargetGO = GameObject.Find("Carrier");
		l_step_landing.TargetName = "CAR";
		l_step_landing.MessageBriefing = Localization.GetLocalizedString("msg_landoncarrier");
		l_step_landing.Message = Localization.GetLocalizedString("msg_clearedland");
		l_step_landing.AudioClipName = "landcarrier";
		this.Steps.Add(l_step_landing);
		base.Awake();
	}

	public override string AircraftModel
	{
		get
		{
			return "F7F";
		}
	}

	public override void StartIntro()
	{
		// Input is paused only when the game is not already paused, so SetPaused is not called a
		// second time.
		if (!Master.Paused)
		{
			InputManager.ActiveInputManager.SetPaused();
		}
		AnMenuController.ActiveMenuController.LoadMenu("intro");
		InputManager.ActiveInputManager.LoadClientMenu("intro");
		AnMenuController.ActiveMenuController.GetComponentInChildren<IntroMessage>().enabled = true;
		// The localized intro text is split on '|' into separate messages, so a string such as
		// "A|B" is passed as two entries, with 30f as the second argument.
		AnMenuController.ActiveMenuController.GetComponentInChildren<IntroMessage>().DisplayMessage(Localization.GetLocalizedString("msg_mission14").Split('|'), 30f);
	}
}
