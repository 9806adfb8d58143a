/*
 * Pauses the particle system one second after start, freezing the emitted stars.
 */
using UnityEngine;

[System.Serializable]
public class StarsScr : MonoBehaviour
{
	public virtual void Start () 
	{
		Invoke("Freeze", 1);
	}
	
	public virtual void Freeze () {
		particleSystem.Pause();
	}
}
