using UnityEngine;

public class Level_Fight : Level_Replay
{
    protected override void Awake()
    {
        LevelCompleteText = Localization.GetLocalizedString("msg_missioncomplete");

        // steps

        LevelStep st1 = new LevelStep();
        // One step holds the localized free-flight briefing and the name of its audio clip.
        st1.MessageBriefing = Localization.GetLocalizedString("msg_freeflight");
        st1.AudioClipName = "freeflight";
        this.Steps.Add(st1);

        // Called last, so the base Awake runs with the completion text and this step already set.
        base.Awake();
    }
}
