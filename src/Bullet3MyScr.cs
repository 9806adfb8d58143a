/*
 * Flies along world +z at 155 units per second whatever its rotation. Any collision or trigger
 * contact spawns boom and destroys it, and a once-per-second check destroys it when its renderer
 * isn't visible.
 */
using UnityEngine;

public class Bullet3MyScr : MonoBehaviour 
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
		t.position += new Vector3(0, 0, Time.deltaTime*155);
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
