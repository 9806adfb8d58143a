/*
 * Spawns a mine at its own position every 2 seconds, starting 4 seconds after Start, and takes
 * damage only after the object named "shield" found at Start is gone. Bullet, laser and
 * plasma-wave hits subtract 1, 3 and 5 hp, an "I"-tagged collision kills at once, and death spawns
 * boom, adds 5000 player credits and destroys this object, which also ends the mine spawning.
 */
using UnityEngine;

public class Boss3MineMaker : MonoBehaviour 
{
	public Transform mine;
	private int hp = 20;
	public Transform boom;
	private Transform shield;
	private Transform t;

	void Start () 
	{
		shield = GameObject.Find("shield").GetComponent<Transform>();
		t = transform;

		InvokeRepeating("CreateMine", 4, 2);
	}

	void CreateMine()
	{
		Instantiate(mine, transform.position, Quaternion.identity);
	}

	void OnCollisionEnter(Collision col) 
	{
		// A destroyed shield compares false through Unity's object equality, so hits count only
		// once it is gone.
		if(shield) return;

		if( col.gameObject.tag == "mybullet")
		{
			hp -= 1;
			// hp must drop below zero, so 21 bullet hits are needed (20 - 21 = -1).
			if(hp < 0)
			{
				Instantiate(boom, t.position, Quaternion.identity);

				Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
				player.credits += 5000;

				Destroy(this.gameObject);
			}

		}

		if( col.gameObject.tag == "laser")
		{
			hp -= 3;
			if(hp < 0)
			{
				Instantiate(boom, t.position, Quaternion.identity);

				Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
				player.credits += 5000;

				Destroy(this.gameObject);
			}

		}

		if( col.gameObject.tag == "I")
		{
			Instantiate(boom, t.position, Quaternion.identity);

			Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
			player.credits += 5000;

			Destroy(this.gameObject);
		}
	}


	void OnTriggerEnter(Collider col)
	{
		if(shield) return;

		if( col.gameObject.tag == "plasmawave")
		{
			hp -= 5;
			if(hp < 0)
			{
				Instantiate(boom, t.position, Quaternion.identity);
				
				Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
				player.credits += 5000;
				
				Destroy(this.gameObject);
			}
		}
	}
}
