/*
 * Fire button that starts the active weapon on press and stops it on release, also reacting to
 * Space or joystick button 3 when keyboard input is on and the game isn't paused.
 */
using UnityEngine;

public class GUIFire : GUIControlButton
{
    void FireDown()
    {
        // Firing starts only in the INVOLO state, but FireUp ends fire whatever the state.
        if (Level.ActiveLevel.ActiveAircraftWeapon != null && Level.ActiveLevel.ActiveAircraft.Stato == eAereoState.INVOLO)
        {
            Level.ActiveLevel.ActiveAircraftWeapon.FireStart();
        }
    }

    void FireUp()
    {
        if (Level.ActiveLevel.ActiveAircraftWeapon != null)
        {
            Level.ActiveLevel.ActiveAircraftWeapon.FireEnd();
        }
    }

    protected override void Update()
    {
        base.Update();

        if (!Master.Paused && Master.InputKeyboard)
        {
            if (Input.GetKeyDown("joystick button 3") || Input.GetKeyDown(KeyCode.Space))
            {
                FireDown();
            }

            if (Input.GetKeyUp("joystick button 3") || Input.GetKeyUp(KeyCode.Space))
            {
                FireUp();
            }
        }
    }
}
