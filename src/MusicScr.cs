using System;
using UnityEngine;

[Serializable]
public class MusicScr : MonoBehaviour
{
	public float SoundVolume;//settings sound volume
	public float MusicVolume;


	//creating a music and sound volume objects that will no be destroyed when loading menu-->settings-->main menu
	public virtual void Awake ()
	{
		// Keeps this object alive across scene loads so both volume settings persist.
		DontDestroyOnLoad(transform.gameObject);
	}
}
