/*
 * Starts this object's audio at the sound volume read from the Music object.
 */
using System;
using UnityEngine;

[Serializable]
public class ExpVolScr : MonoBehaviour
{

	private MusicScr volumes;

	
	public virtual void Start ()
	{
		// Needs an active object named Music with MusicScr, or this line throws.
		volumes=GameObject.Find("Music").GetComponent<MusicScr>();
		audio.volume=volumes.SoundVolume;
		audio.Play();
	}
}
