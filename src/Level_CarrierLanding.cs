/*
 * Builds a two-step carrier mission: fly to within 3000 of the scene object Carrier, then land on
 * it, before the base Awake runs.
 */
using UnityEngine;

public class Level_CarrierLanding : Level_Replay
{
    protected override void Awake()
    {
        LevelCompleteText = Localization.GetLocalizedString("msg_missioncomplete");

        // steps

        LevelStep_FlyTo st1 = new LevelStep_FlyTo();

        st1.TargetGO = GameObject.Find("Carrier");
        st1.TargetName = "CAR";
        st1.Message = Localization.GetLocalizedString("msg_flytocarrier");
        st1.Distance = 3000;
        st1.AudioClipName = "flycarrier";
        this.Steps.Add(st1);

        LevelStep_LandingCarrier st2 = new LevelStep_LandingCarrier();
        st2.TargetGO = GameObject.Find("Carrier");
        st2.TargetName = "CAR";

        // Unlike the airbase landing, the briefing and the in-flight message use different
        // strings: landing instructions first, then clearance.
        st2.MessageBriefing = Localization.GetLocalizedString("msg_landoncarrier");
        st2.Message = Localization.GetLocalizedString("msg_clearedland");
        st2.AudioClipName = "landcarrier";
        this.Steps.Add(st2);

        base.Awake();
    }
}
