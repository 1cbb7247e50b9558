using UnityEngine;
using System.Collections;

/// <summary>
/// Launches guided missiles at the player's aircraft during play while locked: Update counts down a
/// two-second lock, then Launch waits, spends ammo and hands the aircraft to the missile as its
/// target.
/// </summary>
public class StationSAM : EnBase
{
    private float launchDelay;
    public float FirstDelay = 1;
    public float LaunchDelay = 2;

    public string WeaponResourceName = string.Empty;

    private bool firing=false;

    private float timeLeft=2.0f;

    void Start () {
        launchDelay = FirstDelay;
    }

    void Update ()
    {
        if (Master.GameState == eGameState.PLAYING && !firing)
        {
            if (Acquired)
            {
                timeLeft -= Time.deltaTime;
                if (timeLeft < 0)
                {
                    StartCoroutine(Launch());
                }
            }
            else
            {
                Acquired = false;
                timeLeft = 2.0f;
            }
        }
	}


    IEnumerator Launch()
    {
	    // With no ammo left the lock drops and the component disables itself, stopping Update so
	    // no more launches start.
	    if(Ammo==0)
	    {
		    Acquired=false;
		    enabled=false;
		    yield break;
	    }
	    firing=true;

        // The first shot waits FirstDelay, copied in Start; after it every shot waits LaunchDelay.
        yield return new WaitForSeconds(launchDelay);

        launchDelay = LaunchDelay;

        Ammo--;
        
        GameObject missile = (GameObject) Instantiate (Resources.Load(string.Format("Weapons/{0}", WeaponResourceName)), transform.position, Quaternion.LookRotation(Level.ActiveLevel.ActiveAircraftGo.transform.position-transform.position));
        missile.GetComponentInChildren<MissileSAM> ().Launch(Level.ActiveLevel.ActiveAircraftGo, 100);

	    firing=false;
    }
}
