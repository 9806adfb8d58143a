using System;
using UnityEngine;

[Serializable]
public class Ship4Scr : MonoBehaviour
{
	private Transform t;
	private float dstop;
	private Transform target;
	private int hp;
	public Transform boom;
	public Transform bullet;
	private float dir;

	public Ship4Scr()
	{
		// With hp at 1 and the below-zero test, two mybullet hits kill it, while one laser or
		// plasmawave hit is enough.
		hp = 1;
	}
	public virtual void Start()
	{
		t = gameObject.transform;
		dstop = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, Camera.main.transform.position.y)).z - 15;
		target = GameObject.Find("Ship1My").GetComponent<Transform>();
		// Integer Range returns 1 to 99, so dir is 1 for 49 of the 99 values and -1 for the other
		// 50.
		if (UnityEngine.Random.Range(1, 100) > 50)
		{
			dir = 1;
		}
		else
		{
			dir = -1;
		}
		InvokeRepeating("Shot", 1, 0.5f);
	}
	public virtual void Update()
	{
		t.position = new Vector3(t.position.x, t.position.y, t.position.z - Time.deltaTime * 20);
		t.position = new Vector3(t.position.x - Time.deltaTime * 10 * dir, t.position.y, t.position.z);
		t.LookAt(target);
		if (t.position.z < dstop)
		{
			Destroy(gameObject);
		}
	}
	public virtual void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "mybullet")
		{
			hp--;
			if (hp < 0)
			{
				Instantiate(boom, t.position, Quaternion.identity);
				Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
				player.credits = player.credits + 1500;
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
				player.credits = player.credits + 1500;
				Destroy(gameObject);
			}
		}
		if (col.gameObject.tag == "I")
		{
			Instantiate(boom, t.position, Quaternion.identity);
			Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
			player.credits = player.credits + 1500;
			Destroy(gameObject);
		}
	}
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "plasmawave")
		{
			hp -= 5;
			if (hp < 0)
			{
				Instantiate(boom, t.position, Quaternion.identity);
				Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
				player.credits = player.credits + 1500;
				Destroy(gameObject);
			}
		}
	}
	public virtual void Shot()
	{
		// Uses t.rotation from the last LookAt, so each bullet leaves aimed at Ship1My.
		Instantiate(bullet, t.position, t.rotation);
	}
}
