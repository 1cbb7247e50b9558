/*
 * Shows a timed message with a typewriter effect: DisplayMessage resets the timer and hides the
 * GUIText, the optional Box texture and the optional Bar texture. Update then waits out the delay,
 * shows them, reveals the text a few characters per second through DrawText, shrinks the bar as a
 * countdown and disables the component when time runs out. A typing sound plays while characters
 * are still being revealed, unless Master.Paused is set.
 */
using UnityEngine;

public class GUIMessage : MonoBehaviour 
{

	public Transform Box;
	public Transform Bar;

	private string messageText;
	private float timeElapsed;
	/// <summary>
	/// Both delay and duration count from the DisplayMessage call, so duration already includes the
	/// delay.
	/// </summary>
	private float delay;
	private float duration;
	public float CharsPerSecond = 40;
		
	// Use this for initialization
	void Start () 
	{
		GetComponent<GUIText>().enabled = false;

		if (Box != null && Box.GetComponent<GUITexture>() != null)
		{
			Box.GetComponent<GUITexture>().enabled = false;
		}
		
		if (Bar != null && Bar.GetComponent<GUITexture>() != null)
		{
			Bar.GetComponent<GUITexture>().enabled = false;
		}
	}
	
	void OnEnable()
	{
		GetComponent<GUIText>().enabled = false;
		
		if (Box != null && Box.GetComponent<GUITexture>() != null)
		{
			Box.GetComponent<GUITexture>().enabled = false;
		}
		
		if (Bar != null && Bar.GetComponent<GUITexture>() != null)
		{
			Bar.GetComponent<GUITexture>().enabled = false;
		}
	}

	void OnDisable()
	{
		GetComponent<GUIText>().enabled = false;
		
		if (Box != null && Box.GetComponent<GUITexture>() != null)
		{
			Box.GetComponent<GUITexture>().enabled = false;
		}
		
		if (Bar != null && Bar.GetComponent<GUITexture>() != null)
		{
			Bar.GetComponent<GUITexture>().enabled = false;
		}

		if (transform.GetComponent<AudioSource>().isPlaying)
		{
			transform.GetComponent<AudioSource>().Stop();
		}
	}

	// Update is called once per frame
	void Update () 
	{
		timeElapsed += Time.deltaTime;
		
		if (timeElapsed >= delay)
		{
			// The first frame past the delay only turns the visuals on; text is drawn from the
			// next frame.
			if (!GetComponent<GUIText>().enabled)
			{
				GetComponent<GUIText>().enabled = true;

				if (Box != null && Box.GetComponent<GUITexture>() != null)
				{
					Box.GetComponent<GUITexture>().enabled = true;
					
					// A duration of 2000 or more marks a message with no set time (DisplayMessage
					// maps a non-positive duration to 2000), so the countdown bar only shows for
					// timed messages.
					if (duration < 2000 && Bar != null && Bar.GetComponent<GUITexture>() != null)
					{
						Bar.GetComponent<GUITexture>().enabled = true;
						Bar.transform.localScale = new Vector3(0.5f, Bar.transform.localScale.y, Bar.transform.localScale.z);
					}
				}
			}
			else
			{
				if (timeElapsed < duration)
				{
					if (duration < 2000 && Bar != null)
					{
						// Bar width goes from 0.5 to 0 over the visible time; e.g. delay 1 and
						// duration 3 give this.duration 4, and at timeElapsed 2.5 the scale is
						// 0.5*(1-1.5/3) = 0.25.
						Bar.transform.localScale = new Vector3(0.5f*(1-(timeElapsed-delay)/(duration-delay)), Bar.transform.localScale.y, Bar.transform.localScale.z);
					}

					int charsToShow = messageText.Length;
					
					// At 40 characters per second, 0.5 s after the delay shows 20 characters; once
					// the whole text is out the sound stops.
					if (Mathf.FloorToInt((timeElapsed-delay) * CharsPerSecond) < charsToShow)
					{
						charsToShow = Mathf.FloorToInt((timeElapsed-delay) * CharsPerSecond);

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
						DrawText(messageText.Substring(0, charsToShow));
					}
				}
				else
				{
					// Turning the component off runs OnDisable, which hides everything and stops
					// the sound; DisplayMessage doesn't turn it back on, so a caller must
					// re-enable it for the next message.
					enabled = false;
				}
			}
		}
	}

	public void DisplayMessage(string messageText, float duration)
	{
		timeElapsed = 0;
		delay = 0;
		this.messageText = messageText;
		this.duration = duration > 0 ? duration + delay : 2000f;
		GetComponent<GUIText>().enabled = false;
		GetComponent<GUIText>().text = string.Empty;

		if (Box != null && Box.GetComponent<GUITexture>() != null)
		{
			Box.GetComponent<GUITexture>().enabled = false;
		}
		
		if (Bar != null && Bar.GetComponent<GUITexture>() != null)
		{
			Bar.GetComponent<GUITexture>().enabled = false;
		}
	}

	/// <summary>
	/// Same as the two-argument form, but the text appears after delay seconds and a positive
	/// duration counts from then, so it is stored as duration + delay.
	/// </summary>
	public void DisplayMessage(string messageText, float duration, float delay)
	{
		timeElapsed = 0;
		this.delay = delay;
		this.messageText = messageText;
		this.duration = duration > 0 ? duration + delay : 2000f;
		GetComponent<GUIText>().enabled = false;
		GetComponent<GUIText>().text = string.Empty;
		
		if (Box != null && Box.GetComponent<GUITexture>() != null)
		{
			Box.GetComponent<GUITexture>().enabled = false;
		}
		
		if (Bar != null && Bar.GetComponent<GUITexture>() != null)
		{
			Bar.GetComponent<GUITexture>().enabled = false;
		}
	}

	/// <summary>
	/// Wraps Message by rebuilding it word by word and measuring the GUIText after each word; runs
	/// of spaces collapse because empty pieces are skipped.
	/// </summary>
	private void DrawText(string Message)
	{
		if (Message.Length == 0)
		{
			GetComponent<GUIText>().text = string.Empty;

			return;
		}

		string line = string.Empty;

		string[] words = Message.Split(' ');

		for (int n = 0; n < words.Length; n++)
		{
			string addWord = words[n].Trim();

			if (string.IsNullOrEmpty(addWord))
			{
				continue;
			}

			if (n != 0)
			{
				line += " ";
			}

			line += addWord;

			GetComponent<GUIText>().text = line;
			
			Rect borders = GetComponent<GUIText>().GetScreenRect();

			// When the text is wider than the Box's world X scale minus 0.05 as a fraction of
			// screen width (0.75 for a scale of 0.8), the space before the new word becomes a line
			// break; a lone word is never moved, and without a Box nothing wraps.
			if (Box != null && line.Length > addWord.Length && (borders.width / Screen.width) > (Box.lossyScale.x-0.05f))
			{
				line = line.Substring(0, line.Length - (addWord.Length + 1));
				
				line += "\n";
				line += addWord;
			}

			GetComponent<GUIText>().text = line;
		}
	}
}
