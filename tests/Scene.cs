/*
 * Builds the in-memory scenes the tests run in and wraps timing and input. Empty resets the engine
 * and static game state, then makes the Master and menu objects. Level calls Empty and then adds a
 * fixed world, the aircraft, the HUD and finally the level component. The other helpers advance
 * fixed frames, hold input for one frame and read results back.
 */
using UnityEngine;

public static class Scene
{
	/// <summary>
	/// The position is set as localPosition after parenting, so x, y and z are relative to the
	/// parent when one is given.
	/// </summary>
	public static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	public static GameObject Inactive(string name, float x = 0, float y = 0)
	{
		GameObject go = Make(name, null, x, y);
		go.SetActive(false);
		return go;
	}

	/// <summary>
	/// Registers the object under the full Resources path but names it after the last segment, so
	/// "Weapons/Bullet" becomes "Bullet" and its copies become "Bullet(Clone)".
	/// </summary>
	public static GameObject Asset(string path)
	{
		GameObject go = Make(path.Substring(path.LastIndexOf('/') + 1));
		Resources.Add(path, go);
		return go;
	}

	/// <summary>
	/// GUIText and an AudioSource with a clip are added before T, so both are already on the object
	/// when T attaches.
	/// </summary>
	public static T Typing<T>(GameObject go) where T : Component, new()
	{
		go.AddComponent<GUIText>();
		go.AddComponent<AudioSource>().clip = new AudioClip(0.2f);
		return go.AddComponent<T>();
	}

	public static void Empty()
	{
		Engine.Reset();
		Master.Paused = false;
		Master.GameState = eGameState.MENU;
		global::Level.ActiveLevel = null;
		GameObject master = Make("Master");
		master.AddComponent<Master>();
		master.AddComponent<InputManager>();
		master.AddComponent<StateManager>();
		GameObject menus = Make("Menus");
		menus.AddComponent<AnMenuController>();
		// GUIMessageIntro goes on the intro menu's Text child and IntroMessage on the intro object
		// itself; the pause menu carries MenuMessage.
		Typing<GUIMessageIntro>(Make("Text", Make("intro", menus))).transform.parent.gameObject.AddComponent<IntroMessage>();
		Typing<MenuMessage>(Make("pause", menus));
		AnMenuController.ActiveMenuController.LoadMenu(string.Empty);
	}

	public static T Level<T>(params string[] purchases) where T : Level, new()
	{
		Empty();
		GameObject.Find("Master").GetComponent<Master>().PurchasedItems.AddRange(purchases);
		// Carrier at z 10000, with a TakeoffTag 20 units up and cables cavo1 to cavo4; TAR1 to
		// TAR3 sit at x 100, 200 and 300 at z −10000.
		GameObject carrier = Make("Carrier", null, 0, 0, 10000);
		Make("TakeoffTag", carrier, 0, 20, 0);
		for (int i = 1; i <= 4; i++)
			Make("cavo" + i, carrier).AddComponent<Collider>();
		Make("TakeoffTag", Make("stradaext4", null, -5000));
		Make("so_ARP1", null, 10000);
		Make("Port", null, 0, 0, -10000);
		for (int i = 1; i <= 3; i++)
			Make("TAR" + i, null, 100 * i, 0, -10000);
		Make("Ocean").AddComponent<Collider>();
		Asset("Animation1").AddComponent<Animation>().clip = new AnimationClip(2);
		Asset("Animation4").AddComponent<Animation>().clip = new AnimationClip(2);
		Asset("Elements/Schnellboot");
		Asset("Weapons/Bullet").AddComponent<Bullet>();

		// A throwaway T is made only to read AircraftModel, which chooses the prefab path and, for
		// "F4UW", the Aircraft_F4UW class.
		string model = new T().AircraftModel;
		GameObject aircraft = Asset("Aircrafts/" + model);
		aircraft.transform.position = new Vector3(0, 500, 0);
		Aircraft plane = model == "F4UW" ? aircraft.AddComponent<Aircraft_F4UW>() : aircraft.AddComponent<Aircraft>();
		aircraft.AddComponent<ReplayObject>();
		Make("FuseCollider", aircraft).AddComponent<Collider>().gameObject.AddComponent<Collisione>();
		Make("Hook", aircraft).AddComponent<Hook>();
		plane.goAudioMissileAlarm = Make("Alarm", aircraft);
		plane.goAudioMissileAlarm.AddComponent<AudioSource>().clip = new AudioClip(1);
		Make("Gun", aircraft).AddComponent<AircraftWeapon>().WeaponResourceName = "Bullet";

		GameObject hud = Asset("Controls");
		GUIMessage message = Typing<GUIMessage>(Make("GUIMessage", hud));
		message.Box = Make("Box", hud).AddComponent<GUITexture>().transform;
		message.Box.localScale = new Vector3(0.8f, 0.2f, 1);
		message.Bar = Make("Bar", hud).AddComponent<GUITexture>().transform;
		Make("GUITime", hud).AddComponent<GUIText>().gameObject.AddComponent<GUITime>();
		GUIHealth health = Make("GUIHealth", hud).AddComponent<GUITexture>().gameObject.AddComponent<GUIHealth>();
		health.Broken1 = new Texture(8, 8);
		health.Broken2 = new Texture(8, 8);
		Make("GUILabelTarget", hud).AddComponent<GUIText>().gameObject.AddComponent<GUILabelTarget>();

		GameObject level = Make("Level");
		level.AddComponent<AudioSource>();
		// The level component is added last, once everything it may look up exists.
		return level.AddComponent<T>();
	}

	public static Aircraft Aircraft
	{
		// Throws NullReferenceException when no level is active, as after Empty alone.
		get { return global::Level.ActiveLevel.ActiveAircraft; }
	}

	/// <summary>
	/// Step(50) advances 50 × 0.02 = 1 s.
	/// </summary>
	public static void Step(int frames = 1, float seconds = 0.02f)
	{
		for (int i = 0; i < frames; i++)
			Engine.Step(seconds);
	}

	/// <summary>
	/// Forces position, state and speed, then runs one frame so components react.
	/// </summary>
	public static void Fly(float x, float y, float z, eAereoState state, float speed)
	{
		Aircraft.transform.position = new Vector3(x, y, z);
		Aircraft.Stato = state;
		Aircraft.Velocita = speed;
		Step();
	}

	public static void Contact(string receiver, string other, string message = "OnTriggerEnter")
	{
		// Calls the handler directly with the other object's Collider; if either name is missing,
		// Find returns null and this throws.
		GameObject.Find(receiver).SendMessage(message, GameObject.Find(other).GetComponent<Collider>());
	}

	public static void Press(KeyCode key)
	{
		// One frame held and one released, so each press costs two frames; Click does the same
		// with the left mouse button.
		Input.SetKey(key, true);
		Step();
		Input.SetKey(key, false);
		Step();
	}

	public static void Click(float x, float y)
	{
		Input.mousePosition = new Vector3(x, y, 0);
		Input.SetMouseButton(0, true);
		Step();
		Input.SetMouseButton(0, false);
		Step();
	}

	/// <summary>
	/// Runs 150 frames (3 s) by default before reading, giving typed or delayed text time to
	/// appear.
	/// </summary>
	public static string Text(string name, int frames = 150)
	{
		Step(frames);
		return GameObject.Find(name).GetComponent<GUIText>().text;
	}
}
