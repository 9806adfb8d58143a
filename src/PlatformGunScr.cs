/*
 * Turret that turns to face the player ship every frame and fires bursts of three rounds. Hits
 * lower hp by tag: one per bullet, three per laser and five per plasma wave, while an "I" hit
 * kills at once. Each kill spawns the explosion, adds 3000 credits to the player and sets dead
 * before Destroy.
 */
using UnityEngine;

[System.Serializable]
public class PlatformGunScr : MonoBehaviour
{
	Transform t;
	int hp = 5;
	// Set on the kill: Destroy waits for the end of the frame, and hits in the same step are ignored.
	bool dead;
	
	public Transform boom;
	public Transform bullet;
	Transform target;
	
	public virtual void Start () {
		t = transform;
		// Needs an object named Ship1My at start; each kill looks it up again to add the credits.
		target = GameObject.Find("Ship1My").GetComponent<Transform>();
		InvokeRepeating ("Shot", 5,5);
	}
	
	public virtual void Update () {
		t.LookAt(target);
	}
	
	public virtual void OnCollisionEnter (Collision col) {
		if (dead) return;
		if (col.gameObject.tag=="mybullet") {
			hp--;
			// A kill needs hp below zero, so from 5 it takes six bullets, or two lasers (5, 2,
			// -1).
			if (hp < 0) {
				Instantiate (boom, t.position, Quaternion.identity);
				Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>(); player.credits = player.credits + 3000;
				dead = true;
				Destroy(gameObject);
			}
		}
		
		if (col.gameObject.tag=="laser") {
			hp = hp-3;
			if (hp < 0) {
				Instantiate (boom, t.position, Quaternion.identity);
				Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>(); player.credits = player.credits + 3000;
				dead = true;
				Destroy(gameObject);
			}
		}
		
		if (col.gameObject.tag=="I") {
			Instantiate (boom, t.position, Quaternion.identity);
			Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>(); player.credits = player.credits + 3000;
			dead = true;
			Destroy(gameObject);
		}
	}
	
	public virtual void OnTriggerEnter (Collider col) {
		if (dead) return;
		if (col.gameObject.tag == "plasmawave") {
			hp = hp - 5;
			if (hp < 0) {
				Instantiate (boom, t.position, Quaternion.identity);
				Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>(); player.credits = player.credits + 3000;
				dead = true;
				Destroy(gameObject);
			}
		}
	}
	
	/// <summary>
	/// Runs every 5 seconds from 5 seconds after start; the three shots leave 0.2 seconds apart
	/// along the current facing.
	/// </summary>
	public virtual void Shot () {
		Invoke ("Shot2", 0.2f);
		Invoke ("Shot3", 0.4f);
		Invoke ("Shot4", 0.6f);
	}
	
	public virtual void Shot2 () {
		Instantiate(bullet, t.position, t.rotation);
	}
	public virtual void Shot3 () {
		Instantiate(bullet, t.position, t.rotation);
	}
	public virtual void Shot4 () {
		Instantiate(bullet, t.position, t.rotation);
	}
}
