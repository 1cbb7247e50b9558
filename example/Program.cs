/*
 * Flies a scripted carrier landing. After Scene.Level sets up Level_CarrierLanding, it moves the
 * aircraft by hand along its heading on each of 9000 steps. At z = 9900 it puts the aircraft on
 * deck and forces a hook catch. It prints each settled GUIMessage text, then the final state.
 */
using System;
using UnityEngine;

Scene.Level<Level_CarrierLanding>();
Aircraft aircraft = Scene.Aircraft;
GUIText message = GameObject.Find("GUIMessage").GetComponent<GUIText>();
string shown = string.Empty;
string last = string.Empty;
int unchanged = 0;
aircraft.Velocita = 60;

for (int frame = 1; frame <= 9000; frame++)
{
	Vector3 position = aircraft.transform.position + aircraft.transform.forward * aircraft.Velocita * 0.02f;
	if (aircraft.Stato == eAereoState.INVOLO)
	{
		// Descends in a straight line from 500 at z = 0 to 20 at z = 9900 (z = 4950 gives 260),
		// and never goes below 20.
		position.y = Mathf.Max(20, 500 - 480 * position.z / 9900);
		if (position.z >= 9900)
		{
			aircraft.Stato = eAereoState.INPONTE;
			GameObject.Find("Hook").SendMessage("OnTriggerEnter", GameObject.Find("cavo2").GetComponent<Collider>());
		}
	}
	aircraft.transform.position = position;
	Scene.Step();

	unchanged = message.text == last ? unchanged + 1 : 0;
	last = message.text;
	// A text is printed once, after it has stayed unchanged for 25 steps.
	if (unchanged == 25 && message.enabled && message.text != shown)
	{
		shown = message.text;
		Console.WriteLine("[{0,6:0.0} s] {1}", frame * 0.02f, shown);
	}
}

Console.WriteLine("Game state: {0}; aircraft {1} at {2}, {3:0.0} m/s", Master.GameState, aircraft.Stato, aircraft.transform.position, aircraft.Velocita);
