/*
 * Checks how the aircraft meets the world and how world objects react to it: collisions, the
 * arresting hook, airbrake, water spray, shadow range, propeller spin, ship roll, and gun and
 * missile sites. Tests start from Scene.Level or Scene.Empty and drive contacts with Scene.Contact
 * and time with Scene.Step.
 */
using UnityEngine;
using Xunit;

public class WorldTests
{
	[Fact]
	public void Collisione()
	{
		Scene.Level<Level_Fight>();
		Scene.Step();
		Scene.Make("Antenna").AddComponent<Collider>().tag = "Radar";
		// A Radar-tagged collider and an ignored Ocean contact both leave the aircraft flying.
		Scene.Contact("FuseCollider", "Antenna");
		GameObject.Find("FuseCollider").GetComponent<Collisione>().IgnoreColliders = "Ocean";
		Scene.Contact("FuseCollider", "Ocean");
		Assert.Equal(eAereoState.INVOLO, Scene.Aircraft.Stato);
		Scene.Make("Tank").AddComponent<Collider>().gameObject.AddComponent<DestroyableTarget>();
		Scene.Fly(0, 0, 0, eAereoState.ATERRA, 10);
		// On the ground at low speed, a tank contact counts as a ground collision and the tank
		// survives; in flight the same contact explodes the aircraft and destroys the tank.
		Scene.Contact("FuseCollider", "Tank");
		Assert.Equal(eAereoState.COLLISIONETERRA, Scene.Aircraft.Stato);
		Assert.NotNull(GameObject.Find("Tank"));

		Scene.Level<Level_Fight>();
		Scene.Step();
		Scene.Make("Tank").AddComponent<Collider>().gameObject.AddComponent<DestroyableTarget>();
		Scene.Contact("FuseCollider", "Tank");
		Assert.Equal(eAereoState.ESPLOSO, Scene.Aircraft.Stato);
		Assert.Null(GameObject.Find("Tank"));
	}

	[Fact]
	public void Hook()
	{
		Scene.Level<Level_CarrierLanding>();
		Scene.Fly(0, 20, 10000, eAereoState.INPONTE, 140);
		Scene.Contact("Hook", "cavo1");
		Scene.Aircraft.HookEnabled = false;
		Scene.Aircraft.Velocita = 60;
		Scene.Contact("Hook", "cavo2");
		// With HookEnabled false, a cable has no effect and speed stays 60.
		Scene.Step(50);
		Assert.Equal(60, Scene.Aircraft.Velocita);
		Scene.Aircraft.HookEnabled = true;
		Scene.Contact("Hook", "cavo3");
		Scene.Step(50);
		// An engaged cable is expected to cut 60 to 30 in 50 frames (1 s) and to 0 within 51 more.
		Assert.Equal(30, Scene.Aircraft.Velocita, 0);
		Scene.Step(51);
		Assert.Equal(0, Scene.Aircraft.Velocita);
		Scene.Fly(0, 100, 10000, eAereoState.INVOLO, 60);
		// Taking off and landing again frees the aircraft, so speed is not pulled down.
		Scene.Fly(0, 20, 10000, eAereoState.INPONTE, 60);
		Scene.Step(50);
		Assert.Equal(60, Scene.Aircraft.Velocita);
	}

	[Fact]
	public void Airbrake_SlowsTheAircraftOnlyOnTheGround()
	{
		Scene.Level<Level_Fight>();
		InputManager.ActiveInputManager.Airbrake = 1;
		// Fly adds one frame, so each phase lasts 50 frames (1 s). Speed is unchanged in the air,
		// drops from 60 to 50 on the ground and holds while paused.
		Scene.Fly(0, 500, 0, eAereoState.INVOLO, 60);
		Scene.Step(49);
		Assert.Equal(60, Scene.Aircraft.Velocita);
		Scene.Fly(0, 0, 0, eAereoState.ATERRA, 60);
		Scene.Step(49);
		Assert.Equal(50, Scene.Aircraft.Velocita, 1);
		Master.Paused = true;
		Scene.Step(50);
		Assert.Equal(50, Scene.Aircraft.Velocita, 1);
	}

	[Fact]
	public void AircraftBoatTrail()
	{
		Scene.Level<Level_Fight>();
		GameObject go = Scene.Inactive("Trail");
		AircraftBoatTrail trail = go.AddComponent<AircraftBoatTrail>();
		ParticleEmitter[] sprays = new ParticleEmitter[4];
		for (int i = 0; i < 4; i++)
			sprays[i] = Scene.Make("Spray" + i, go).AddComponent<ParticleEmitter>();
		trail.BoatTrail = sprays[0].gameObject;
		trail.BoatTrail1 = sprays[1].gameObject;
		trail.BoatTrail2 = sprays[2].gameObject;
		trail.BoatTrail3 = sprays[3].gameObject;
		go.SetActive(true);
		Scene.Step();
		Assert.False(sprays[3].emit);
		Scene.Contact("Trail", "Ocean");
		Assert.True(sprays[3].emit);
		Scene.Aircraft.Velocita = 60;
		// While the aircraft is in the water, spray emission is expected to follow its speed. At
		// speed 5 the second spray stops, and leaving the water stops the first.
		Scene.Contact("Trail", "Ocean", "OnTriggerStay");
		Assert.Equal(19.8f, sprays[0].minEmission, 3);
		Assert.Equal(22, sprays[1].minEmission, 3);
		Scene.Aircraft.Velocita = 5;
		Scene.Contact("Trail", "Ocean", "OnTriggerStay");
		Assert.Equal(4.05f, sprays[0].minEmission, 3);
		Assert.False(sprays[1].emit);
		Scene.Contact("Trail", "Ocean", "OnTriggerExit");
		Assert.False(sprays[0].emit);
	}

	[Fact]
	public void AircraftDistance()
	{
		Scene.Level<Level_Fight>();
		GameObject go = Scene.Make("Shadow");
		Projector projector = go.AddComponent<Projector>();
		go.AddComponent<AircraftDistance>();
		Scene.Step(60);
		Assert.True(projector.enabled);
		go.transform.position = new Vector3(0, 0, 5000);
		Scene.Step(60);
		// At 5000 from the aircraft's (0, 500, 0), the shadow projector is switched off.
		Assert.False(projector.enabled);
	}

	[Fact]
	public void Propeller()
	{
		Scene.Level<Level_Fight>();
		Scene.Step();
		Propeller propeller = Scene.Make("Propeller").AddComponent<Propeller>();
		Scene.Step();
		// The propeller turns 20° per frame at idle and 80° at Potenza 1.
		Assert.Equal(20, propeller.transform.localEulerAngles.z, 2);
		Scene.Aircraft.Potenza = 1;
		Scene.Step();
		Assert.Equal(80, propeller.transform.localEulerAngles.z, 2);
	}

	[Fact]
	public void Rollio()
	{
		Scene.Empty();
		Rollio ship = Scene.Make("Ship").AddComponent<Rollio>();
		ship.RollTime = 2;
		Scene.Step(25);
		// With RollTime 2, the roll is about 7.07° after 0.5 s and between 352° and 354° after 2.5
		// s.
		Assert.Equal(7.07f, ship.transform.eulerAngles.z, 1);
		Scene.Step(100);
		Assert.InRange(ship.transform.eulerAngles.z, 352, 354);
	}

	[Fact]
	public void StationGUN()
	{
		Scene.Level<Level_Fight>();
		StationGUN gun = Scene.Make("Flak", null, 0, 0, 1000).AddComponent<StationGUN>();
		gun.WeaponResourceName = "Bullet";
		gun.Ammo = 2;
		gun.LaunchDelay = 0.5f;
		Scene.Step(50);
		Assert.Empty(Object.FindObjectsOfType<Bullet>());
		// The gun fires only once the aircraft enters its trigger. With Ammo 2 it fires twice and
		// then disables itself, and one bullet hit leaves Health at 75.
		Scene.Contact("Flak", "FuseCollider");
		Scene.Step(100);
		Assert.Equal(2, Object.FindObjectsOfType<Bullet>().Length);
		Assert.False(gun.enabled);
		Scene.Contact("Bullet(Clone)", "FuseCollider");
		Assert.Equal(75, Scene.Aircraft.Health);
	}

	/// <summary>
	/// Each call rebuilds a fight level with a SAM prefab, a radar and a site at height 500 and the
	/// given z, then triggers the site.
	/// </summary>
	static StationSAM Site(float z)
	{
		Scene.Level<Level_Fight>();
		Scene.Asset("Weapons/SAM").AddComponent<MissileSAM>();
		Scene.Make("Radar").AddComponent<GUIRadar>();
		StationSAM sam = Scene.Make("Site", null, 0, 500, z).AddComponent<StationSAM>();
		sam.WeaponResourceName = "SAM";
		sam.FirstDelay = 0.5f;
		Scene.Step();
		Scene.Contact("Site", "FuseCollider");
		return sam;
	}

	[Fact]
	public void StationSAM()
	{
		// With the site 300 ahead, one missile is expected within 3 s and the aircraft exploded 4
		// s later.
		Site(300);
		Scene.Step(150);
		Assert.Single(GameObject.FindGameObjectsWithTag("EnemyMissile"));
		Scene.Step(200);
		Assert.Equal(eAereoState.ESPLOSO, Scene.Aircraft.Stato);
		// The second call rebuilds the scene. With the site 2500 behind and one missile, the alarm
		// sounds, and after 20 s the missile is gone and the alarm is silent.
		Site(-2500).Ammo = 1;
		Scene.Step(150);
		AudioSource alarm = Scene.Aircraft.goAudioMissileAlarm.GetComponent<AudioSource>();
		Assert.True(alarm.isPlaying);
		Scene.Step(1000);
		Assert.Empty(GameObject.FindGameObjectsWithTag("EnemyMissile"));
		Assert.False(alarm.isPlaying);
	}
}
