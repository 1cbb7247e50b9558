/*
 * Sets up a three-step mission: a takeoff from a road, a flight to the carrier and a carrier
 * landing. Each step gets its target, distance, localized messages and audio clip, and is appended
 * to Steps in the order it is played. All steps are added before base.Awake runs, so anything the
 * base class does there sees the full list. StartIntro shows the localized intro text, and
 * AircraftModel names the aircraft.
 */
using System;
using UnityEngine;

public class Level_Mission13 : Level_MissionC1
{
	protected override void Awake()
	{
		this.LevelCompleteText = Localization.GetLocalizedString("msg_missioncomplete");
		this.BriefingText = Localization.GetLocalizedString("msg_mission13a");
		// The takeoff pose comes from a TakeoffTag object looked up under stradaext4. Its
		// transform is read without a null check, so the scene must contain it.
		GameObject starttag = Level.FindGO(GameObject.Find("stradaext4"), "TakeoffTag");
		LevelStep_TakeOff l_takeoff = new LevelStep_TakeOff();
		l_takeoff.TargetName = "FLD4";
		l_takeoff.MessageBriefing = Localization.GetLocalizedString("msg_takeoffroad");
		l_takeoff.Message = Localization.GetLocalizedString("msg_takeoffroad");
		l_takeoff.TargetGO = GameObject.Find("stradaext4");
		l_takeoff.StartPosition = starttag.transform.position;
		// Only the tag's yaw (Y Euler angle) is kept as the start heading.
		l_takeoff.StartAngle = starttag.transform.eulerAngles.y;
		l_takeoff.Distance = 500f;
		this.Steps.Add(l_takeoff);
		LevelStep_FlyTo l_flyto = new LevelStep_FlyTo();
		l_flyto.TargetName = "CAR";
		l_flyto.TargetGO = GameObject.Find("Carrier");
		l_flyto.Distance = 5000f;
		l_flyto.Message = Localization.GetLocalizedString("msg_flytocarrier");
		l_flyto.AudioClipName = "flycarrier";
		this.Steps.Add(l_flyto);
		LevelStep_LandingCarrier l_landing = new LevelStep_LandingCarrier();
		l_landing.TargetGO = GameObject.Find("Carrier");
		l_landing.TargetName = "CAR";
		l_landing.MessageBriefing = Localization.GetLocalizedString("msg_landoncarrier");
		l_landing.Message = Localization.GetLocalizedString("msg_clearedland");
		l_landing.AudioClipName = "landcarrier";
		this.Steps.Add(l_landing);
		base.Awake();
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
		AnMenuController.ActiveMenuController.GetComponentInChildren<IntroMessage>().DisplayMessage(Localization.GetLocalizedString("msg_mission13").Split('|'), 30f);
	}

	public override string AircraftModel
	{
		get
		{
			return "TBF";
		}
	}
}
