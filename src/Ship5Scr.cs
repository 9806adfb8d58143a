using System;
using UnityEngine;

[Serializable]
public class Ship5Scr : MonoBehaviour
{
	private Transform t;
	private Transform target;
	private float dir;
	private int hp;
	public Transform boom;
	public Transform bullet;

	public Ship5Scr()
	{
		// Under the below-zero test this means three mybullet hits, or one laser hit (2 to -1) or
		// one plasmawave hit.
		hp = 2;
	}
	public virtual void Start()
	{
		t = gameObject.transform;
		target = GameObject.Find("Ship1My").GetComponent<Transform>();
		if (UnityEngine.Random.Range(1, 100) > 50)
		{
			dir = 1;
		}
		else
		{
			dir = -1;
		}
		InvokeRepeating("Shot", 2, 1);
	}
	public virtual void Update()
	{
		t.LookAt(target);
		// Rotating about the target's position on the world up axis moves the ship along a circle
		// that keeps its distance; only the approach step below shrinks it.
		t.RotateAround(target.position, Vector3.up, 20 * Time.deltaTime * dir);
		if (Vector3.Distance(t.position, target.position) > 35)
		{
			t.position = t.position + (target.position - t.position).normalized * Time.deltaTime * 30;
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
				player.credits = player.credits + 3500;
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
				player.credits = player.credits + 3500;
				Destroy(gameObject);
			}
		}
		if (col.gameObject.tag == "I")
		{
			Instantiate(boom, t.position, Quaternion.identity);
			Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
			player.credits = player.credits + 3500;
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
				player.credits = player.credits + 3500;
				Destroy(gameObject);
			}
		}
	}
	public virtual void Shot()
	{
		// One bullet 1.5 units to each side along the ship's right axis, both with the ship's
		// facing.
		Instantiate(bullet, t.position + t.right * 1.5f, t.rotation);
		Instantiate(bullet, t.position + t.right * -1.5f, t.rotation);
	}
}
