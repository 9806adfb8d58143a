/*
 * Spins 5 degrees per axis each frame; speed follows frame rate.
 */
using UnityEngine;

[System.Serializable]
public class SupernovaScr : MonoBehaviour
{
	Transform t;
	
	public virtual void Start ()
	{
		t = transform;
	}
	
	
	public virtual void Update ()
	{
		t.Rotate(5,5,5);
	}
}
