using System;
using UnityEngine;

[Serializable]
public class ExpVolScr : MonoBehaviour
{

	private MusicScr volum;

	
	public virtual void Start ()
	{
		// Needs a "Music" object carrying MusicScr in the scene, else this throws.
		volum=GameObject.Find("Music").GetComponent<MusicScr>();
		audio.volume=volum.SoundVolume;
		audio.Play();
	}
}
