/*
 * Moves the object toward negative z at 10 units per second and destroys it 30 seconds after
 * start.
 */
using UnityEngine;

[System.Serializable]
public class PlatformScr : MonoBehaviour
{
	Transform t;
	
	public virtual void Start () 
	{
		t = transform;
		Invoke("Dest", 30);
	}
	
	public virtual void Update () 
	{
		Vector3 position = t.position;
		position.z = t.position.z - 10*Time.deltaTime;
		t.position = position;
	}
	public virtual void Dest () {
		Destroy(gameObject);
	}
}
