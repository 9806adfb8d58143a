using System;
using UnityEngine;

[Serializable]
public class Ship6Scr : MonoBehaviour
{
	private Transform t;
	private float dir;
	private int hp;
	// Set on the kill: Destroy waits for the end of the frame, and hits in the same step are ignored.
	private bool dead;
	public Transform boom;
	public Transform bullet;

	public Ship6Scr()
	{
		// Three hp under the below-zero test means four mybullet hits or one plasmawave hit (3 to
		// -2).
		hp = 3;
	}
	public virtual void Start()
	{
		t = gameObject.transform;
		if (UnityEngine.Random.Range(1, 100) > 50)
		{
			dir = 1;
		}
		else
		{
			dir = -1;
		}
		// First burst three seconds after Start, then one every three seconds.
		InvokeRepeating("Shot", 3, 3);
	}
	public virtual void Update()
	{
		t.LookAt(Vector3.zero);
		t.RotateAround(Vector3.zero, Vector3.up, 55 * Time.deltaTime * dir);
		if (Vector3.Distance(t.position, Vector3.zero) > 55)
		{
			t.position = t.position + (Vector3.zero - t.position).normalized * Time.deltaTime * 10;
		}
	}
	public virtual void OnCollisionEnter(Collision col)
	{
		if (dead) return;
		if (col.gameObject.tag == "mybullet")
		{
			hp--;
			if (hp < 0)
			{
				Instantiate(boom, t.position, Quaternion.identity);
				Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
				player.credits = player.credits + 4000;
				dead = true;
				Destroy(gameObject);
			}
		}
		if (col.gameObject.tag == "laser")
		{
			hp -= 3;
			// Down to 0 is enough here, so one laser hit kills it at full health.
			if (hp <= 0)
			{
				Instantiate(boom, t.position, Quaternion.identity);
				Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
				player.credits = player.credits + 4000;
				dead = true;
				Destroy(gameObject);
			}
		}
		if (col.gameObject.tag == "I")
		{
			Instantiate(boom, t.position, Quaternion.identity);
			Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
			player.credits = player.credits + 4000;
			dead = true;
			Destroy(gameObject);
		}
	}
	public virtual void OnTriggerEnter(Collider col)
	{
		if (dead) return;
		if (col.gameObject.tag == "plasmawave")
		{
			hp -= 5;
			if (hp < 0)
			{
				Instantiate(boom, t.position, Quaternion.identity);
				Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
				player.credits = player.credits + 4000;
				dead = true;
				Destroy(gameObject);
			}
		}
	}
	public virtual void Shot()
	{
		// Schedules three shots 0.2, 0.4 and 0.6 seconds later. Each one reads t when it fires, so
		// the bullets spawn along the ship's orbit, each facing the origin from where the ship is
		// at that moment.
		Invoke("Shot2", 0.2f);
		Invoke("Shot3", 0.4f);
		Invoke("Shot4", 0.6f);
	}
	public virtual void Shot2()
	{
		Instantiate(bullet, t.position, t.rotation);
	}
	public virtual void Shot3()
	{
		Instantiate(bullet, t.position, t.rotation);
	}
	public virtual void Shot4()
	{
		Instantiate(bullet, t.position, t.rotation);
	}
}
