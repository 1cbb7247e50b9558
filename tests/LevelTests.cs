/*
 * Plays whole missions in the world Scene.Level lays out: carrier at z 10000, runway start at x
 * −5000, airbase at x 10000 and port at z −10000. Scene.Fly puts the aircraft at those spots, and
 * each test then reads the message or clock text after a fixed number of frames.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every test changes static state such as Master.Paused, Input and Level.ActiveLevel. The assembly
/// attribute above turns off parallel runs so tests cannot overwrite each other's setup.
/// </summary>
public class LevelTests
{
	[Fact]
	public void Level_CarrierLanding()
	{
		Scene.Level<Level_CarrierLanding>();
		Assert.Equal("Fly to the carrier.", Scene.Text("GUIMessage"));
		Scene.Fly(0, 100, 8000, eAereoState.INVOLO, 60);
		Assert.Equal("You are cleared to land.", Scene.Text("GUIMessage"));
		Scene.Fly(0, 20, 10000, eAereoState.INPONTE, 60);
		Scene.Contact("Hook", "cavo2");
		// 200 frames (4 s) after the hook catches cavo2, the win message is shown and the game is
		// back in MENU.
		Assert.Equal("Mission complete!", Scene.Text("GUIMessage", 200));
		Assert.Equal(eGameState.MENU, Master.GameState);
	}

	[Fact]
	public void Level_AirbaseFinal()
	{
		Scene.Level<Level_AirbaseFinal>();
		Scene.Fly(10000, 100, 1000, eAereoState.INVOLO, 60);
		Assert.Equal("Land on the airbase runway and stop.", Scene.Text("GUIMessage"));
		Assert.Equal("2:56", Scene.Text("GUITime", 0));
		Scene.Fly(10000, 0, 0, eAereoState.ATERRA, 0);
		Assert.Equal("Mission complete!", Scene.Text("GUIMessage"));

		Scene.Level<Level_AirbaseFinal>();
		// A Limit of 1 is expected to run the clock out within 60 frames (1.2 s), ending in MENU
		// without a win.
		GameObject.Find("GUITime").GetComponent<GUITime>().Limit = 1;
		Assert.Equal("0:00", Scene.Text("GUITime", 60));
		Assert.Equal(eGameState.MENU, Master.GameState);

		// With the "full" purchase, the clock reads 0:03 after 160 frames (3.2 s) and play
		// continues.
		Scene.Level<Level_AirbaseFinal>("full");
		Assert.Equal("0:03", Scene.Text("GUITime", 160));
		Assert.Equal(eGameState.PLAYING, Master.GameState);
	}

	[Fact]
	public void Level_Fight()
	{
		Scene.Level<Level_Fight>();
		Assert.Equal("Free flight: fly wherever you like.", Scene.Text("GUIMessage", 500));
		Assert.Equal(eGameState.PLAYING, Master.GameState);
	}

	[Fact]
	public void Level_Mission13()
	{
		Scene.Level<Level_Mission13>();
		Assert.Equal("Our airfield has been bombed.\nTake off", Scene.Text("Text", 560).Substring(0, 38));
		Assert.True(Master.Paused);
		Scene.Step(1000);
		Assert.False(Master.Paused);
		// After 20 s the intro has ended and the aircraft stands at the TakeoffTag under
		// stradaext4, (−5000, 0, 0).
		Assert.Equal(new Vector3(-5000, 0, 0), Scene.Aircraft.transform.position);
		Scene.Fly(-5000, 100, 1000, eAereoState.INVOLO, 60);
		Scene.Fly(0, 100, 8000, eAereoState.INVOLO, 60);
		Scene.Fly(0, 20, 10000, eAereoState.INPONTE, 0);
		Assert.Equal("Mission complete!", Scene.Text("GUIMessage"));
	}

	[Fact]
	public void Level_Mission14()
	{
		Scene.Level<Level_Mission14>();
		Scene.Step(1600);
		// 1600 frames (32 s) are expected to leave the aircraft on the carrier deck.
		Assert.Equal(eAereoState.INPONTE, Scene.Aircraft.Stato);
		Scene.Fly(0, 100, 9000, eAereoState.INVOLO, 60);
		Scene.Fly(0, 100, -9000, eAereoState.INVOLO, 60);
		for (int i = 1; i <= 3; i++)
		{
			// Targets come up in order TAR1 to TAR3, and Select marks each one.
			InputManager.ActiveInputManager.NextRadarTarget();
			Assert.Equal("TAR" + i, Level.ActiveLevel.RadarCurrentWaypoint.name);
			InputManager.ActiveInputManager.Select();
		}
		Assert.Equal("Targets marked: the bombers are on their way.", Scene.Text("GUIMessage", 80));
		Scene.Step(150);
		Scene.Fly(0, 100, 8000, eAereoState.INVOLO, 60);
		Scene.Fly(0, 20, 10000, eAereoState.INPONTE, 0);
		Assert.Equal("Mission complete!", Scene.Text("GUIMessage"));
	}

	[Fact]
	public void Level_Mission15()
	{
		Scene.Level<Level_Mission15>();
		Scene.Step(1600);
		Scene.Fly(0, 100, 9000, eAereoState.INVOLO, 60);
		Scene.Fly(10000, 100, 5000, eAereoState.INVOLO, 60);
		Assert.Equal(75, Scene.Aircraft.Health);
		Scene.Contact("FuseCollider", "Ocean");
		Scene.Fly(10000, 0, 5000, eAereoState.ATERRA, 0);
		Assert.Equal("Campaign complete! Well done, pilot.", Scene.Text("GUIMessage"));
		Assert.NotNull(GameObject.Find("Schnellboot(Clone)"));
		// Select is expected to remove the boat clone spawned at the end.
		InputManager.ActiveInputManager.Select();
		Assert.Null(GameObject.Find("Schnellboot(Clone)"));
	}

	[Fact]
	public void Pause()
	{
		Scene.Empty();
		// Escape does nothing without a level. With a level it pauses and shows the level message
		// in the pause menu. Pressed again, it resumes and the pause menu can no longer be found.
		Scene.Press(KeyCode.Escape);
		Assert.False(Master.Paused);
		Scene.Level<Level_CarrierLanding>();
		Scene.Press(KeyCode.Escape);
		Assert.True(Master.Paused);
		Assert.Equal("Fly to the carrier.", Scene.Text("pause"));
		GameObject.Find("pause").GetComponent<MenuMessage>().DisplayMessage(new string('W', 70) + " now", 0);
		Assert.Equal(new string('W', 70) + "\nnow", Scene.Text("pause"));
		Scene.Press(KeyCode.Escape);
		Assert.False(Master.Paused);
		Assert.Null(GameObject.Find("pause"));
	}

	[Fact]
	public void Replay()
	{
		Scene.Level<Level_Fight>();
		E767 e767 = Scene.Make("E767").AddComponent<E767>();
		Scene.Step(50);
		Scene.Aircraft.Collisione("Mountain");
		Scene.Step();
		// The E767 covers 3 units a frame (150 in 50 frames), so 50 frames plus one step give 153.
		// After Select it restarts at 0, 10 frames take it to 30, and pause holds it there.
		Assert.Equal(153, e767.transform.position.z, 1);
		InputManager.ActiveInputManager.Select();
		Assert.Equal(0, e767.transform.position.z, 1);
		Scene.Step(10);
		Master.Paused = true;
		Scene.Step(2);
		Assert.Equal(30, e767.transform.position.z, 1);
		Assert.Equal(new Vector3(0, 500, 0), Scene.Aircraft.transform.position);
	}

	[Fact]
	public void Gate()
	{
		Scene.Level<Level_Fight>();
		Scene.Step();
		GameObject gate = Scene.Make("Gate");
		gate.AddComponent<Gate>();
		LevelStep_Gate step = new LevelStep_Gate { TargetGO = gate };
		Level.ActiveLevel.CurrentStep = step;
		Scene.Contact("Gate", "Ocean");
		// Only the aircraft's FuseCollider passing the gate completes the step; an Ocean contact
		// does not.
		Assert.False(step.IsCompleted());
		Scene.Contact("Gate", "FuseCollider");
		Assert.True(step.IsCompleted());
	}

	[Fact]
	public void E767()
	{
		Scene.Level<Level_Fight>();
		E767 e767 = Scene.Make("E767").AddComponent<E767>();
		Scene.Step(50);
		Master.Paused = true;
		Scene.Step(50);
		Assert.Equal(new Vector3(0, 0, 150), e767.transform.position);
	}

	[Fact]
	public void AnExplodedAircraft_EndsTheLevelUnwon()
	{
		Scene.Level<Level_CarrierLanding>();
		Scene.Fly(0, 100, 8000, eAereoState.INVOLO, 60);
		Scene.Contact("FuseCollider", "cavo1");
		// A fuselage hit on a cable explodes the aircraft; the level ends in MENU and the win
		// message never appears.
		Assert.Equal(eAereoState.ESPLOSO, Scene.Aircraft.Stato);
		Assert.Equal("You are cleared to land.", Scene.Text("GUIMessage"));
		Assert.Equal(eGameState.MENU, Master.GameState);
	}
}
