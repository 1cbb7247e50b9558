/*
 * Shows intro text with the same typewriter reveal but without box or bar, and lets further lines
 * be appended to text already shown. DisplayMessage replaces the text and starts the reveal at the
 * first character; AddMessage appends a line and starts the reveal at its start, so earlier lines
 * show in full at once. Update disables the component once timeElapsed reaches duration.
 */
using UnityEngine;

public class GUIMessageIntro : MonoBehaviour 
{
	private string messageText;
	private float timeElapsed;
	private float delay;
	private float duration;
	/// <summary>
	/// Index where the reveal begins; characters before it are shown straight away.
	/// </summary>
	private int startChar;
	
	public float CharsPerSecond = 40;
	
	// Use this for initialization
	void Start () 
	{
		GetComponent<GUIText>().enabled = false;
	}

	void OnEnable()
	{
		GetComponent<GUIText>().enabled = false;
	}

	void OnDisable()
	{
		GetComponent<GUIText>().enabled = false;
		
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
			if (!GetComponent<GUIText>().enabled)
			{
				GetComponent<GUIText>().enabled = true;
			}
			else
			{
				if (timeElapsed < duration)
				{
					int charsToShow = messageText.Length;
					
					// E.g. after AddMessage on "Hello", startChar is 6 (the text plus a newline),
					// so 0.1 s in at 40 characters per second shows 6 + 4 = 10 characters.
					if (startChar + Mathf.FloorToInt((timeElapsed-delay) * CharsPerSecond) < charsToShow)
					{
						charsToShow = startChar + Mathf.FloorToInt((timeElapsed-delay) * CharsPerSecond);
						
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
					enabled = false;
				}
			}
		}
	}

	/// <summary>
	/// Unlike GUIMessage, duration here counts from this call with no fallback for non-positive
	/// values, and the old text stays in the GUIText, so it reappears as soon as Update turns the
	/// text back on.
	/// </summary>
	public void AddMessage(string messageText, float duration)
	{
		this.messageText += "\n";
		startChar = this.messageText.Length;

		timeElapsed = 0;
		delay = 0;
		this.messageText = this.messageText + messageText;
		this.duration = duration;
		GetComponent<GUIText>().enabled = false;
	}

	public void DisplayMessage(string messageText, float duration)
	{
		startChar = 0;
		timeElapsed = 0;
		delay = 0;
		this.messageText = messageText;
		this.duration = duration;
		GetComponent<GUIText>().enabled = false;
		GetComponent<GUIText>().text = string.Empty;
	}
	
	public void DisplayMessage(string messageText, float duration, float delay)
	{
		startChar = 0;
		timeElapsed = 0;
		this.delay = delay;
		this.messageText = messageText;
		this.duration = duration;
		GetComponent<GUIText>().enabled = false;
		GetComponent<GUIText>().text = string.Empty;
	}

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

			// Wraps at a fixed 85% of screen width rather than at a box size.
			if (line.Length > addWord.Length && (borders.width / Screen.width) > 0.85f)
			{
				line = line.Substring(0, line.Length - (addWord.Length + 1));
				
				line += "\n";
				line += addWord;
			}
			
			GetComponent<GUIText>().text = line;
		}
	}
}
