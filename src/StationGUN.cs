using UnityEngine;
using System.Collections;

/// <summary>
/// Shoots at the player's aircraft while locked: Update counts down a short lock time, then Launch
/// waits, spends ammo and spawns a shot aimed ahead of the aircraft.
/// </summary>
public class StationGUN : EnBase
{
    public float LaunchDelay = 1;

    public string WeaponResourceName = string.Empty;

    private bool firing=false;

    private float timeLeft=0.4f;

    private void Update()
    {
        if (!firing)
        {
            if (Acquired)
            {
                timeLeft -= Time.deltaTime;
                if (timeLeft < 0)
                {
                    // Launch sets firing before its first yield, and timeLeft stays negative, so
                    // later shots follow each other LaunchDelay apart.
                    StartCoroutine(Launch());
                }
            }
            else
            {
                Acquired = false;
                timeLeft = 0.4f;
            }
        }
	}


    IEnumerator Launch()
    {
	    if(Ammo==0)
	    {
		    Acquired=false;
		    enabled=false;
		    yield break;
	    }
	    firing=true;

        yield return new WaitForSeconds(LaunchDelay);

		Ammo--;
		
		float distance=(Level.ActiveLevel.ActiveAircraftGo.transform.position-transform.position).magnitude;
		// At distance 3000 and Velocita 200 the aim point lies 400 units ahead along the
		// aircraft's forward.
		float prev=(distance/1500)*Level.ActiveLevel.ActiveAircraft.Velocita;
		GameObject missile = (GameObject) Instantiate (Resources.Load(string.Format("Weapons/{0}", WeaponResourceName)), transform.position, Quaternion.LookRotation(Level.ActiveLevel.ActiveAircraftGo.transform.position+Level.ActiveLevel.ActiveAircraftGo.transform.forward*prev-transform.position));
		missile.GetComponentInChildren<Bullet>().Launch();

		firing=false;
    }
}
