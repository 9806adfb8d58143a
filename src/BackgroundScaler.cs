/*
 * Grows the object's scale by 0.075 per second on every axis, with no upper limit.
 */
using UnityEngine;

[System.Serializable]
public class BackgroundScaler : MonoBehaviour
{
	Transform t;
	
	public virtual void Start ()
	{
		t = transform;
	}
	
	public virtual void Update ()
	{
		t.localScale = t.localScale + new Vector3(0.1f,0.1f,0.1f)*Time.deltaTime*0.75f;
	}
}
