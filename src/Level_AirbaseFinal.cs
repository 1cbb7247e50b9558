/*
 * Builds a two-step airbase mission: fly toward the scene object so_ARP1, then land on it. Both
 * steps go into Steps before the base Awake runs. When no items have been purchased, the GUITime
 * control gets its Reverse flag set.
 */
using UnityEngine;

public class Level_AirbaseFinal : Level_Replay
{
    protected override void Awake()
    {
        LevelCompleteText = Localization.GetLocalizedString("msg_missioncomplete");

        // steps

        LevelStep_FlyTo st1 = new LevelStep_FlyTo();

        st1.TargetGO = GameObject.Find("so_ARP1");
        st1.TargetName = "ARP1";
        // The fly step has no briefing text, only its in-flight message.
        st1.MessageBriefing = string.Empty;
        st1.Message = Localization.GetLocalizedString("msg_flytoairbase");
        st1.Distance = 3000;
        st1.AudioClipName = "flyairbase";
        this.Steps.Add(st1);

        LevelStep_LandingAirbase st2 = new LevelStep_LandingAirbase();

        st2.TargetGO = GameObject.Find("so_ARP1");
        st2.TargetName = "ARP1";
        st2.MessageBriefing = Localization.GetLocalizedString("msg_landonairbase");
        st2.Message = Localization.GetLocalizedString("msg_landonairbase");
        st2.AudioClipName = "landairbase";
        this.Steps.Add(st2);

        // Called last so both steps are already in Steps when the base setup runs.
        base.Awake();
    }

    protected override void InstantiateControls()
    {
        base.InstantiateControls();

        // Comes after base.InstantiateControls, which builds the controls this looks up by name.
        if (this.Master.PurchasedItems.Count == 0)
        {
            GameObject.Find("GUITime").GetComponent<GUITime>().Reverse = true;
        }
    }
}
