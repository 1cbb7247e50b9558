using UnityEngine;

public class fps : MonoBehaviour {

	float updateInterval = 0.5F;
	
	float accum = 0; // FPS accumulated over the interval
	float frames = 0; // Frames drawn over the interval
	float timeleft; // Left time for current interval

	// Use this for initialization
	void  Start()
	{
		if( !GetComponent<GUIText>() )
		{
			print ("FramesPerSecond needs a GUIText component!");
			enabled = false;
			return;
		}
		timeleft = updateInterval;  
	}
	
	// Update is called once per frame
	void  Update()
	{
		timeleft -= Time.deltaTime;
		accum += Time.timeScale/Time.deltaTime;
		++frames;
		
		// Interval ended - update GUI text and start new interval
		if( timeleft <= 0.0 )
		{
			// display no fractional digits (f0 format)
			GetComponent<GUIText>().text = ""+(accum/frames).ToString("f0");
			timeleft = updateInterval;
			accum = 0.0F;
			frames = 0;
		}
	}


}
