/*
 * Shows a message with a typewriter effect on a GUIText, with an AudioSource sound while
 * characters are still being revealed. A DisplayMessage overload resets the timers and arms the
 * display. Update then advances time with realtimeSinceStartup, so it runs even when timeScale is
 * zero. It reveals a prefix and passes it to DrawText, which word-wraps it against the screen
 * width.
 */
using UnityEngine;

public class MenuMessage : MonoBehaviour 
{

	public float CharsPerSecond = 40;
	
	string messageText;
	float timeElapsed;
	/// <summary>
	/// Seconds before reveal starts; duration is measured from the same start, so it includes this
	/// delay.
	/// </summary>
	float delay;
	float duration;
	bool visible;
	float lastTime;
	
	void OnEnable() 
	{
		// Keeps the text hidden until Update reaches the delay.
		GetComponent<GUIText>().enabled = false;
	}
		
	void Update()
	{
		if (visible)
		{
			float deltaTime = Time.realtimeSinceStartup - lastTime;
			lastTime = Time.realtimeSinceStartup;
			timeElapsed += deltaTime;
			if (timeElapsed >= delay)
			{
				// The frame that passes the delay only shows the empty text; revealing begins on
				// the next frame.
				if (GetComponent<GUIText>().enabled == false)
					GetComponent<GUIText>().enabled = true;
				else if (timeElapsed < duration)
				{
					int index = messageText.Length;
					// Example: CharsPerSecond 40, 0.5 s after the delay gives floor(20) = 20
					// characters. Once this reaches the message length, the whole text is drawn
					// and the sound stops.
					if (Mathf.FloorToInt((timeElapsed - delay) * CharsPerSecond) < index)
					{
						index = Mathf.FloorToInt((timeElapsed - delay) * CharsPerSecond);
						if (!Master.Paused)
						{
							if (transform.GetComponent<AudioSource>().isPlaying == false)
								transform.GetComponent<AudioSource>().Play();
						}
						else
							if (transform.GetComponent<AudioSource>().isPlaying == true)
							transform.GetComponent<AudioSource>().Stop();
					}
					else
						if (transform.GetComponent<AudioSource>().isPlaying == true)
							transform.GetComponent<AudioSource>().Stop();
					
					if (index > 0)
						DrawText(messageText.Substring(0, index));
				}
				else
				{
					// Turning off the component stops further Update calls.
					GetComponent<GUIText>().enabled = false;
					visible = false;
					this.enabled = false;
				}
			} 
		}		
	}
	
	public void DisplayMessage(string messageText, float duration) 
	{
		lastTime = Time.realtimeSinceStartup;
		timeElapsed = 0.0f;
		delay = 0.0f;
		this.messageText = messageText;
		// A non-positive duration becomes 2000 seconds, so the message stays on screen after it is
		// fully revealed.
		this.duration = duration > 0? duration : 2000;
		GetComponent<GUIText>().enabled = false;
		GetComponent<GUIText>().text = string.Empty;
		visible = true;
	}
	
	public void DisplayMessage(string messageText, float duration, float delay) 
	{
		lastTime = Time.realtimeSinceStartup;
		timeElapsed = 0.0f;
		this.delay = delay;
		this.messageText = messageText;
		this.duration = duration > 0? duration + delay : 2000;
		GetComponent<GUIText>().enabled = false;
		GetComponent<GUIText>().text = string.Empty;
		visible = true;
	}
	
	
	private void DrawText(string Message)
	{
		if (Message.Length == 0)
		{
			GetComponent<GUIText>().text = string.Empty;
			return;
		}
		
		string parseText = string.Empty;
        // Words are split only on spaces. Empty pieces from repeated spaces are skipped.
        string[] words = Message.Split(' ');

        for (int i = 0; i < words.Length; ++i)
        {
            string text = words[i].Trim();
            if (string.IsNullOrEmpty(text))
                continue;
            if (i != 0)
                parseText += " ";
            parseText += text;
            GetComponent<GUIText>().text = parseText;
            Rect rect = GetComponent<GUIText>().GetScreenRect();
            // If the text with this word is wider than 85% of the screen, the space before the
            // word becomes a newline. The length check keeps a lone first word from being wrapped.
            if (parseText.Length > text.Length && rect.width / Screen.width > 0.85f)
            {
                parseText = parseText.Substring(0, parseText.Length - (text.Length + 1));
                parseText += "\n";
                parseText += text;
            }
            GetComponent<GUIText>().text = parseText;
        }
	}
	
	
}
