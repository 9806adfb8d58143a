/*
 * Moves this object along world negative z at 7 units per second, using the transform cached in
 * Start.
 */
using System;
using UnityEngine;

[Serializable]
public class WarpGatesScr : MonoBehaviour
{
	Transform t;

    public virtual void Start ()
	{
		t = transform;
	}
	
	public virtual void Update ()
	{
		Vector3 position = t.position;
		position.z-=7*Time.deltaTime;
		t.position=position;
	}
}
