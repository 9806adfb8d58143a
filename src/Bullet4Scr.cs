/*
 * Flies along its own forward axis at 75 units per second. Any collision or trigger contact spawns
 * boom and destroys it, and a once-per-second check from the first second destroys it when its
 * renderer isn't visible.
 */
using UnityEngine;

public class Bullet4Scr : MonoBehaviour 
{
	Transform t;
	public Transform boom;
	Renderer r;
	
	void Start () 
	{
		t = transform;
		r = renderer;
		InvokeRepeating("ISvisible", 1, 1);
	}
	
	void Update () 
	{
		t.position += t.forward*Time.deltaTime*75;
	}
	
	void OnCollisionEnter(Collision col) 
	{
		Instantiate(boom, transform.position, Quaternion.identity);
		Destroy(this.gameObject);
		
	}
	
	void OnTriggerEnter(Collider col) 
	{
		Instantiate(boom, t.position, Quaternion.identity);
		Destroy(this.gameObject);
	}

	void ISvisible()
	{
		if(!r.isVisible)
			Destroy(this.gameObject);
	}
}
