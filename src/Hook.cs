/*
 * Hooks the active aircraft onto a numbered cable when its hook trigger meets a collider named
 * cavo1 to cavo4. This happens only during play, with HookEnabled set, in the INPONTE state and
 * below speed 130.
 */
using UnityEngine;

public class Hook : MonoBehaviour {
    void OnTriggerEnter(Collider other) {
		if(Master.GameState != eGameState.PLAYING)
			return;
        if(Level.ActiveLevel.ActiveAircraft.HookEnabled)
        {
            // Any Stato other than INPONTE is ignored.
            switch (Level.ActiveLevel.ActiveAircraft.Stato) {
                case eAereoState.INPONTE:
                    if(Level.ActiveLevel.ActiveAircraft.Velocita < 130){
                        // The cable number passed to AgganciatoCavo is the digit in the collider
                        // name; any other name does nothing.
                        switch(other.name)
                        {
                             case "cavo1":
                                Level.ActiveLevel.ActiveAircraft.AgganciatoCavo(1);
                                break;
                             case "cavo2":
                                Level.ActiveLevel.ActiveAircraft.AgganciatoCavo(2);
                                break;
                             case "cavo3":
                                Level.ActiveLevel.ActiveAircraft.AgganciatoCavo(3);
                                break;
                             case "cavo4":
                                Level.ActiveLevel.ActiveAircraft.AgganciatoCavo(4);
                                break;
                        }
                    }
                    break;
            }
        }
    }
}
