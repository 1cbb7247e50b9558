/*
 * Plays an intro clip once on the object's AudioSource, then Update polls until it stops and
 * switches to the looping normal clip.
 */
using UnityEngine;

public class MenuMusic : MonoBehaviour 
{
	public AudioClip ClipIntro;
	public AudioClip ClipNormal;
	
	AudioSource audioSource;
	
	void Awake()
	{
		audioSource = gameObject.GetComponent<AudioSource>();
	}
	
	public void PlayIntro()
	{
		audioSource = gameObject.GetComponent<AudioSource>();
		audioSource.clip = ClipIntro;
		audioSource.loop = false;
		audioSource.Play();
	}
	
	public void Play()
	{
		audioSource = gameObject.GetComponent<AudioSource>();
		audioSource.clip = ClipNormal;
		audioSource.loop = true;
		audioSource.Play();
		// Disabling the component stops Update, so the switch to the normal clip happens only
		// once.
		this.enabled = false;
	}
	
	void Update()
	{
		if (!audioSource.isPlaying && audioSource.clip == ClipIntro)
			Play();

	}
}
