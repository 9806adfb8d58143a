/*
 * Takes hits with 100 hp, at 1 per bullet, 3 per laser and 5 per plasma wave. Once hp goes below
 * zero (21 plasma hits: 100 - 105 = -5), it spawns boom 20 units above itself and destroys its
 * object.
 */
using UnityEngine;

public class Boss3ShieldScr : MonoBehaviour 
{
	private int hp = 100;
	public Transform boom;

	void OnCollisionEnter(Collision col) 
	{
		if( col.gameObject.tag == "mybullet")
		{
			hp -= 1;
			if(hp < 0)
			{
				Instantiate(boom, transform.position + new Vector3(0, 20, 0), Quaternion.identity);

				Destroy(this.gameObject);
			}
		}
		
		if( col.gameObject.tag == "laser")
		{
			hp -= 3;
			if(hp < 0)
			{
				Instantiate(boom, transform.position + new Vector3(0, 20, 0), Quaternion.identity);
				
				Destroy(this.gameObject);
			}
		}
	}

	void OnTriggerEnter(Collider col)
	{
		if( col.gameObject.tag == "plasmawave")
		{
			hp -= 5;
			if(hp < 0)
			{
				Instantiate(boom, transform.position + new Vector3(0, 20, 0), Quaternion.identity);
				
				Destroy(this.gameObject);
			}
		}
	}

}
