/*
 * Moves this object along world negative z at 4 units per second, independent of frame rate.
 */
using System;
using UnityEngine;

[Serializable]
public class SupernovaScr1 : MonoBehaviour
{
	Transform t;
	
	public virtual void Start ()
	{
		t = transform;
	}
	
	public virtual void Update ()
	{
		Vector3 position = t.position;
		position.z-=4*Time.deltaTime;
		t.position=position;
	}
}
