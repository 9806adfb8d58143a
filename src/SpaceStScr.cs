/*
 * Spins this object about its own up axis at 10 degrees per second.
 */
using System;
using UnityEngine;

[Serializable]
public class SpaceStScr : MonoBehaviour
{
	Transform t;
	
	public virtual void Start ()
	{
		t=transform;
	}
	
	public virtual void Update ()
	{
		t.RotateAround(t.position , t.up , Time.deltaTime*10);
	}
}
