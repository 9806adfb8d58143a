/*
 * Flies an enemy down negative z at 20 units per second, easing its x toward the object named
 * Ship1My, and fires once a second from one second after Start. Any collision or trigger contact
 * spawns boom, adds 500 credits to Ship1MyScr and destroys the ship.
 */
using System;
using UnityEngine;

[Serializable]
public class Ship2EnemyScr : MonoBehaviour
{
	private Transform t;
	private Rigidbody r;
	private Transform target;
	private float dstop;
	public Transform boom;
	public Transform bullet;

	public virtual void Start()
	{
		t = gameObject.transform;
		r = gameObject.rigidbody;
		target = GameObject.Find("Ship1My").GetComponent<Transform>();
		// Viewport bottom-left z at a depth equal to the camera's height, less 15; Update destroys
		// the ship once it falls below this.
		dstop = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, Camera.main.transform.position.y)).z - 15;
		InvokeRepeating("Shot", 1, 1);
	}
	public virtual void Update()
	{
		t.position = new Vector3(t.position.x, t.position.y, t.position.z - Time.deltaTime * 20);
		t.position = new Vector3(Mathf.Lerp(t.position.x, target.position.x, Time.deltaTime), t.position.y, t.position.z);
		if (t.position.z < dstop)
		{
			Destroy(gameObject);
		}
	}
	public virtual void OnCollisionEnter(Collision col)
	{
		Instantiate(boom, t.position, Quaternion.identity);
		Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
		player.credits = player.credits + 500;
		Destroy(gameObject);
	}
	public virtual void OnTriggerEnter(Collider col)
	{
		Instantiate(boom, t.position, Quaternion.identity);
		Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
		player.credits = player.credits + 500;
		Destroy(gameObject);
	}
	public virtual void Shot()
	{
		Instantiate(bullet, t.position, Quaternion.Euler(0, 180, 0));
	}
}
