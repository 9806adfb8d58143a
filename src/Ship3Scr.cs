using System;
using UnityEngine;

[Serializable]
public class Ship3Scr : MonoBehaviour
{
	private Transform t;
	private float dstop;
	private int hp;
	// Set on the kill: Destroy waits for the end of the frame, and hits in the same step are ignored.
	private bool dead;
	public Transform boom;
	public Transform mine;

	public Ship3Scr()
	{
		// Starting at 6 with the below-zero test, a kill takes 7 mybullet hits, 3 laser hits (6,
		// 3, 0, -3) or 2 plasmawave hits (6, 1, -4).
		hp = 6;
	}
	public virtual void Start()
	{
		t = gameObject.transform;
		dstop = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, Camera.main.transform.position.y)).z - 15;
		// First mine after four seconds, then one every four; CreateMine drops it at the ship's
		// current position.
		InvokeRepeating("CreateMine", 4, 4);
	}
	public virtual void CreateMine()
	{
		Instantiate(mine, transform.position, Quaternion.identity);
	}
	public virtual void Update()
	{
		t.position = new Vector3(t.position.x, t.position.y, t.position.z - Time.deltaTime * 8);
		t.eulerAngles = new Vector3(t.eulerAngles.x, t.eulerAngles.y + Time.deltaTime * 20, t.eulerAngles.z);
		// Passing dstop removes the ship with no boom and no credits.
		if (t.position.z < dstop)
		{
			Destroy(gameObject);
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
				player.credits = player.credits + 5000;
				dead = true;
				Destroy(gameObject);
			}
		}
		if (col.gameObject.tag == "laser")
		{
			hp -= 3;
			if (hp < 0)
			{
				Instantiate(boom, t.position, Quaternion.identity);
				Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
				player.credits = player.credits + 5000;
				dead = true;
				Destroy(gameObject);
			}
		}
		if (col.gameObject.tag == "I")
		{
			Instantiate(boom, t.position, Quaternion.identity);
			Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
			player.credits = player.credits + 5000;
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
				player.credits = player.credits + 5000;
				dead = true;
				Destroy(gameObject);
			}
		}
	}
}
