/*
 * Drives HUD controls with simulated mouse, touch and key input on an 800×480 screen, the size the
 * expected positions imply. Most tests build a level with Scene.Level and add one control to an
 * inactive object from Button. They set its fields and only then activate it. Results are read
 * back from InputManager.ActiveInputManager, Level.ActiveLevel and the aircraft.
 */
using UnityEngine;
using Xunit;

public class HudTests
{
	class CountingButton : GUIButtonBase
	{
		public int Clicks;

		protected override void OnClick()
		{
			Clicks++;
		}
	}

	/// <summary>
	/// Creates an inactive object centred at viewport (0.5, 0.5) with a 100×50 texture and 0.2
	/// scale. Callers can then add and configure a control before SetActive(true).
	/// </summary>
	static GameObject Button(string name)
	{
		GameObject go = Scene.Inactive(name, 0.5f, 0.5f);
		go.transform.localScale = new Vector3(0.2f, 0.2f, 1);
		go.AddComponent<GUITexture>().texture = new Texture(100, 50);
		return go;
	}

	[Fact]
	public void GUIBrakeSlider()
	{
		Scene.Level<Level_Fight>();
		Scene.Fly(0, 0, 0, eAereoState.ATERRA, 50);
		GameObject slider = Button("Brake");
		GUITextureGear gear = Scene.Make("Guide").AddComponent<GUITexture>().gameObject.AddComponent<GUITextureGear>();
		GUIBrakeSlider brake = slider.AddComponent<GUIBrakeSlider>();
		brake.Guide = gear.transform;
		brake.OffsetY = 0.1f;
		brake.RangeY = 0.5f;
		slider.SetActive(true);
		Input.mousePosition = new Vector3(700, 240, 0);
		Input.SetMouseButton(0, true);
		// Holding at (700, 240) for 30 frames (0.6 s) is expected to give Airbrake 0.36, show the
		// guide fully and slow the grounded aircraft from 50.
		Scene.Step(30);
		Assert.Equal(0.36f, InputManager.ActiveInputManager.Airbrake, 2);
		Assert.Equal(1, gear.CurrentAlpha);
		Assert.True(Scene.Aircraft.Velocita < 49);
		Input.SetMouseButton(0, false);
		// After release the airbrake drops to 0 and the guide fades to alpha 0.1; the B key then
		// forces full airbrake.
		Scene.Step(30);
		Assert.Equal(0, InputManager.ActiveInputManager.Airbrake);
		Assert.Equal(0.1f, gear.CurrentAlpha, 3);
		Input.SetKey(KeyCode.B, true);
		Scene.Step(30);
		Assert.Equal(1, InputManager.ActiveInputManager.Airbrake);
	}

	[Fact]
	public void GUIButtonBase()
	{
		Scene.Empty();
		GameObject go = Button("Button");
		CountingButton button = go.AddComponent<CountingButton>();
		button.textureNormal = button.textureOn = new Texture(100, 50);
		button.Align = eAnControlAlign.RIGHT;
		button.Scale = 0.25f;
		go.SetActive(true);
		Scene.Step();
		// Right alignment puts the centre half the 0.25 width from the edge: 1 − 0.125 = 0.875.
		// The y scale 0.25 × 800 / 480 / 2 ≈ 0.208 is 100 px, half the 200 px width, matching the
		// 100×50 texture.
		Assert.Equal(new Vector3(0.875f, 0.5f, 0), go.transform.localPosition);
		Assert.Equal(0.25f * 800 / 480 / 2, go.transform.localScale.y, 4);
		// The button spans 600–800 px, so the click at x 100 misses and only the one at 700
		// counts.
		Scene.Click(100, 240);
		Assert.Equal(0, button.Clicks);
		Scene.Click(700, 240);
		Assert.Equal(1, button.Clicks);
	}

	[Fact]
	public void GUIFire()
	{
		Scene.Level<Level_Fight>();
		GameObject go = Button("Fire");
		GUIFire fire = go.AddComponent<GUIFire>();
		fire.MessageDown = "FireDown";
		fire.MessageUp = "FireUp";
		go.SetActive(true);
		Input.mousePosition = new Vector3(400, 240, 0);
		Input.SetMouseButton(0, true);
		// 80 frames of 0.025 s hold fire for 2 s, expected to leave 20 bullets; paused steps must
		// not move them.
		Scene.Step(80, 0.025f);
		Input.SetMouseButton(0, false);
		Scene.Step(10);
		Assert.Equal(20, Object.FindObjectsOfType<Bullet>().Length);
		Scene.Press(KeyCode.Space);
		Assert.Equal(21, Object.FindObjectsOfType<Bullet>().Length);
		Scene.Make("Tank").AddComponent<Collider>().gameObject.AddComponent<DestroyableTarget>();
		Scene.Contact("Bullet(Clone)", "Tank");
		Assert.Null(GameObject.Find("Tank"));
		Bullet bullet = Object.FindObjectOfType<Bullet>();
		Vector3 position = bullet.transform.position;
		Master.Paused = true;
		Scene.Step();
		Assert.Equal(position, bullet.transform.position);
		Master.Paused = false;
		// With the aircraft grounded and stopped, pressing Space is expected to leave the count at
		// 20.
		Scene.Fly(0, 0, 0, eAereoState.ATERRA, 0);
		Scene.Press(KeyCode.Space);
		Assert.Equal(20, Object.FindObjectsOfType<Bullet>().Length);
	}

	[Fact]
	public void GUISelectRemote()
	{
		Scene.Level<Level_Fight>();
		GameObject go = Button("Select");
		go.AddComponent<GUISelectRemote>();
		go.SetActive(true);
		Scene.Step();
		Scene.Fly(0, 500, 3000, eAereoState.INVOLO, 60);
		// After a ground collision, a click on the button is expected to return the aircraft to
		// its (0, 500, 0) start.
		Scene.Aircraft.CollisioneTerra();
		Scene.Click(400, 240);
		Assert.Equal(new Vector3(0, 500, 0), Scene.Aircraft.transform.position);
		Scene.Step(5);
		Master.InputKeyboard = false;
		Input.SetTouches(new Touch { position = new Vector2(400, 240) });
		Scene.Step();
		Input.SetTouches(new Touch { position = new Vector2(400, 240), phase = TouchPhase.Canceled });
		Scene.Step();
		Assert.Equal(new Vector3(0, 500, 3000), Scene.Aircraft.transform.position);
		Master.InputKeyboard = true;
		// With keyboard input back on, the B key also returns the aircraft to the start.
		Input.SetKey(KeyCode.B, true);
		Scene.Step();
		Assert.Equal(new Vector3(0, 500, 0), Scene.Aircraft.transform.position);
	}

	[Fact]
	public void GUIRadar()
	{
		Scene.Level<Level_CarrierLanding>();
		GUIRadar radar = Scene.Make("Radar").AddComponent<GUIRadar>();
		Scene.Step(2);
		// This is the straight-line distance from the aircraft's (0, 500, 0) to the Carrier at (0,
		// 0, 10000): √(500² + 10000²) ≈ 10012.5. The carrier lies straight ahead on +z, so the
		// angle is 0.
		Assert.Equal(10012.5f, radar.Distance, 1);
		Assert.Equal(0, radar.TargetAngle, 3);
		AudioSource alarm = Scene.Aircraft.goAudioMissileAlarm.GetComponent<AudioSource>();
		GameObject missile = Scene.Make("SAM", null, 0, 500, 1000);
		missile.tag = "EnemyMissile";
		// An object tagged EnemyMissile is expected to start the missile alarm, and destroying it
		// to stop the alarm.
		Scene.Step();
		Assert.True(alarm.isPlaying);
		Object.Destroy(missile);
		Scene.Step();
		Assert.False(alarm.isPlaying);

		LevelStep_SelectTargets step = new LevelStep_SelectTargets();
		step.Targets.AddRange(new[] { GameObject.Find("TAR1"), GameObject.Find("TAR2") });
		Level.ActiveLevel.CurrentStep = step;
		// With two targets, Left Shift picks TAR1, a click at (10, 10) moves to TAR2 and a touch
		// there wraps back to TAR1.
		Scene.Press(KeyCode.LeftShift);
		Assert.Equal("TAR1", Level.ActiveLevel.RadarCurrentWaypoint.name);
		Scene.Click(10, 10);
		Assert.Equal("TAR2", Level.ActiveLevel.RadarCurrentWaypoint.name);
		Master.InputKeyboard = false;
		Input.SetTouches(new Touch { position = new Vector2(10, 10) });
		Scene.Step();
		Assert.Equal("TAR1", Level.ActiveLevel.RadarCurrentWaypoint.name);
	}

	[Fact]
	public void GUIRadarTarget()
	{
		Scene.Level<Level_CarrierLanding>();
		GUIRadarTarget marker = Scene.Make("Marker").AddComponent<Renderer>().gameObject.AddComponent<GUIRadarTarget>();
		marker.Limit = 20000;
		// The aircraft is 10000 along x from the Carrier's (0, 0, 10000) and the marker is shown.
		// At x −30000 the offset of 30000 is beyond Limit 20000 and the marker is hidden.
		Scene.Fly(-10000, 500, 10000, eAereoState.INVOLO, 60);
		Scene.Step();
		Assert.Equal(0.2f, marker.transform.localPosition.y, 2);
		Assert.Equal(90, marker.transform.localEulerAngles.z, 2);
		Assert.True(marker.GetComponent<Renderer>().enabled);
		Scene.Fly(-30000, 500, 10000, eAereoState.INVOLO, 60);
		Scene.Step();
		Assert.False(marker.GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void GUIDistance()
	{
		Scene.Level<Level_CarrierLanding>();
		Scene.Make("Distance").AddComponent<GUIText>().gameObject.AddComponent<GUIDistance>();
		Assert.Equal("5.4", Scene.Text("Distance", 60));
	}

	[Fact]
	public void GUILabelTarget()
	{
		Scene.Level<Level_CarrierLanding>();
		Assert.Equal("CAR", Scene.Text("GUILabelTarget", 1));
	}

	[Fact]
	public void AnalogicAlt_AnalogicSpeed()
	{
		Scene.Level<Level_Fight>();
		Scene.Fly(0, 500, 0, eAereoState.INVOLO, 60);
		AnalogicAlt alt = Scene.Make("Alt").AddComponent<AnalogicAlt>();
		AnalogicSpeed speed = Scene.Make("Speed").AddComponent<AnalogicSpeed>();
		Scene.Step(500);
		Assert.Equal(360 - 500 / 0.3048f / 1000 * 36, alt.transform.localEulerAngles.z, 1);
		Assert.Equal(360 - 60 / 0.514444f * 0.75f, speed.transform.localEulerAngles.z, 1);
	}

	[Fact]
	public void GUIHealth()
	{
		Scene.Level<Level_Fight>();
		GUITexture crack = GameObject.Find("GUIHealth").GetComponent<GUITexture>();
		// The first hit shows no crack and the second shows Broken1. The fourth shows Broken2 and
		// leaves the aircraft exploded.
		Scene.Aircraft.Damage();
		Assert.False(crack.enabled);
		Scene.Aircraft.Damage();
		Assert.True(crack.enabled);
		Assert.Same(GameObject.Find("GUIHealth").GetComponent<GUIHealth>().Broken1, crack.texture);
		Scene.Aircraft.Damage();
		Scene.Aircraft.Damage();
		Assert.Same(GameObject.Find("GUIHealth").GetComponent<GUIHealth>().Broken2, crack.texture);
		Assert.Equal(eAereoState.ESPLOSO, Scene.Aircraft.Stato);
	}

	[Fact]
	public void GUICockpit()
	{
		Scene.Empty();
		// With weather lights on, the night texture is expected to load by its Resources path.
		// ScaleFactor 0.5 places it at (0.25, 0.75), and the component then disables itself.
		Scene.Make("Weather").AddComponent<WeatherSet>().Lights = true;
		Texture night = new Texture(800, 480);
		Resources.Add("Cockpit/Night", night);
		GameObject go = Scene.Inactive("Cockpit");
		go.AddComponent<GUITexture>();
		GUICockpit cockpit = go.AddComponent<GUICockpit>();
		cockpit.NightResourceTexture = "Cockpit/Night";
		cockpit.ScaleFactor = 0.5f;
		go.SetActive(true);
		Scene.Step();
		Assert.Same(night, go.GetComponent<GUITexture>().texture);
		Assert.Equal(new Vector3(0.25f, 0.75f, 0), go.transform.localPosition);
		Assert.False(cockpit.enabled);
	}

	[Fact]
	public void AnTexture()
	{
		Scene.Empty();
		GameObject go = Button("Texture");
		AnTexture texture = go.AddComponent<AnTexture>();
		texture.ScaleType = eAnControlScaleType.SCALEBYHEIGHT;
		texture.ScaleFactor = 0.2f;
		texture.Align = eAnControlAlign.RIGHT;
		texture.Offset = 0.1f;
		texture.VAlign = eAnControlVAlign.BOTTOM;
		go.SetActive(true);
		Scene.Step();
		// Scaling by height gives a width of 0.2 × 480 / 800 × 2 = 0.24. Right alignment with
		// Offset 0.1 puts the centre at 1 − 0.12 − 0.1 = 0.78. Bottom alignment puts y at 0.1.
		Assert.Equal(0.2f * 480 / 800 * 2, go.transform.localScale.x, 4);
		Assert.Equal(1 - 0.12f - 0.1f, go.transform.localPosition.x, 4);
		Assert.Equal(0.1f, go.transform.localPosition.y, 4);
	}

	[Fact]
	public void GUIMessage()
	{
		Scene.Level<Level_Fight>();
		Scene.Step();
		GUIMessage message = GameObject.Find("GUIMessage").GetComponent<GUIMessage>();
		message.DisplayMessage("Bandits at twelve o'clock, climb to angels ten and engage them now.", 3);
		// Text appears over time: 25 frames in, only the first 20 characters show and the typing
		// sound plays.
		Assert.Equal("Bandits at twelve o'", Scene.Text("GUIMessage", 25));
		Assert.True(message.GetComponent<AudioSource>().isPlaying);
		// The full line wraps before "them", and 50 more frames hide the text.
		Assert.Equal("Bandits at twelve o'clock, climb to angels ten and engage\nthem now.", Scene.Text("GUIMessage", 100));
		Scene.Step(50);
		Assert.False(message.GetComponent<GUIText>().enabled);
		message.Bar = null;
		message.enabled = true;
		// Without Bar the line still wraps; once Box is null as well, the same long line stays
		// unbroken.
		message.DisplayMessage(new string('W', 70) + " now", 3);
		Assert.Equal(new string('W', 70) + "\nnow", Scene.Text("GUIMessage", 100));
		message.Box = null;
		message.DisplayMessage("Bandits at twelve o'clock, climb to angels ten and engage them now.", 3);
		Assert.Equal("Bandits at twelve o'clock, climb to angels ten and engage them now.", Scene.Text("GUIMessage", 100));
	}

	[Fact]
	public void GUIMessagebox()
	{
		Scene.Empty();
		GameObject go = Scene.Inactive("Box");
		go.AddComponent<GUITexture>();
		GUIMessagebox box = Scene.Typing<GUIMessagebox>(go);
		box.MessageText = "Hello there. Take care";
		box.Duration = 1;
		box.Delay = 0.2f;
		go.SetActive(true);
		// With Delay 0.2, 20 frames (0.4 s) show "Hello t". The break goes before the space after
		// "there.", and with Duration 1 the text is hidden 10 frames later.
		Assert.Equal("Hello t", Scene.Text("Box", 20));
		Assert.True(go.GetComponent<AudioSource>().isPlaying);
		Assert.Equal("Hello there.\n Take care", Scene.Text("Box", 30));
		Scene.Step(10);
		Assert.False(go.GetComponent<GUIText>().enabled);
	}

	[Fact]
	public void fps()
	{
		Scene.Empty();
		Scene.Make("Fps").AddComponent<GUIText>().gameObject.AddComponent<fps>();
		// Frames of 0.02 s give 1 / 0.02 = 50 frames per second.
		Assert.Equal("50", Scene.Text("Fps", 30));
	}
}
