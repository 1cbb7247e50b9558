/*
 * Shows MessageText set on the component for Duration seconds, revealing it after Delay at
 * CharsPerSecond with a typing sound, and hides and disables itself when Duration runs out. It
 * runs in FixedUpdate, where Time.deltaTime is the fixed time step.
 */
using UnityEngine;

public class GUIMessagebox : MonoBehaviour 
{
	public string MessageText;
	public float Duration;
	public float Delay;
	
	private float timeElapsed;
	
	public float CharsPerSecond = 40;
	
	private void FixedUpdate() 
	{
		if (Duration <= 0)
		{
			GetComponent<GUIText>().enabled = false;
			GetComponent<GUITexture>().enabled = false;
			enabled = false;
			
			return;
		}

		// Duration also counts down during the delay, so the text stays visible for about Duration
		// minus Delay.
		Duration -= Time.deltaTime;
		
		if (Delay <= 0)
		{
			GetComponent<GUIText>().enabled = true;
			GetComponent<GUITexture>().enabled = true;
			timeElapsed += Time.deltaTime;
		}
		else
		{
			Delay -= Time.deltaTime;
		}
		
		int charsToShow = MessageText.Length;
		
		if (Mathf.FloorToInt(timeElapsed * CharsPerSecond) < charsToShow)
		{
			charsToShow = Mathf.FloorToInt(timeElapsed * CharsPerSecond);
			
			if (!Master.Paused)
			{
				if (!transform.GetComponent<AudioSource>().isPlaying)
				{
					transform.GetComponent<AudioSource>().Play();
				}
			}
			else
			{
				if (transform.GetComponent<AudioSource>().isPlaying)
				{
					transform.GetComponent<AudioSource>().Stop();
				}
			}
		}
		else
		{
			if (transform.GetComponent<AudioSource>().isPlaying)
			{
				transform.GetComponent<AudioSource>().Stop();
			}
		}
		
		if (charsToShow > 0)
		{
			// Each period is followed by a line break, so "Hi. Go." shows "Hi." and " Go." on
			// separate lines, with a break after the last period too.
			string[] lines = MessageText.Substring(0, charsToShow).Split('.');
			
			GetComponent<GUIText>().text = string.Join(".\n", lines);
		}
	}
}
