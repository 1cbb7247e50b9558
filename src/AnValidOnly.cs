/*
 * Keeps its GameObject active at Awake only when PlatformANDROID is checked.
 */
using UnityEngine;

public class AnValidOnly : MonoBehaviour 
{
	public bool PlatformIOS = true;
	public bool PlatformANDROID = true;
	public bool PlatformSTANDALONE = true;
	
	void Awake ()
	{	
		gameObject.SetActive(PlatformANDROID);
	}
}
