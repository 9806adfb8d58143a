/*
 * Expands the wave's scale by 200 per second on each axis, then destroys it after two seconds.
 */
using UnityEngine;

[System.Serializable]
public class PlasmaWaveScr : MonoBehaviour
{
	Transform t;
	
	public virtual void Start () {
		t = transform;
		Invoke("Dest", 2);
	}
	
	public virtual void Update () {
		t.localScale = t.localScale + new Vector3(200,200,200)*Time.deltaTime;
	}
	
	public virtual void Dest () { Destroy(gameObject); }
}
