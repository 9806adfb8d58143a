/*
 * Runs a boss stage as a chain of Unity timers. For 30 seconds, ships of a single type spawn at a
 * random x along the top edge, while Update holds the object named boss1 at its starting position.
 * Then spawning stops, the boss is released, and a once-a-second poll waits for the boss to be
 * destroyed. Ten seconds after that, the player ship's Ending runs. After 1.5 seconds more,
 * progress is saved and scene 2 loads.
 */
using System;
using UnityEngine;
[Serializable]
public class SpawnerBoss : MonoBehaviour
{
#pragma warning disable 649
	public UnityEngine.Transform ShipPrefab2;
	public UnityEngine.Transform ShipPrefab3;
	public UnityEngine.Transform ShipPrefab4;
	public UnityEngine.Transform ShipPrefab5;
	private float lstop;
	private float rstop;
	private float ustop;
	private float dstop;
	private int textcnt;
	public UnityEngine.GUIStyle LabelStyle;
	private bool sc;
	/// <summary>
	/// Looked up by name in Start, so the scene must contain an object named boss1; otherwise
	/// GetComponent is called on null and Start throws.
	/// </summary>
	private Transform boss;
	private bool bossstop;
	private Vector3 bossstartPos;
#pragma warning restore 649
	
	public SpawnerBoss()
	{
		sc = true;
		bossstop = true;
	}
	
	public virtual void Start()
	{
		// Each viewport corner is projected at a depth equal to the camera's height. lstop and
		// rstop sit 5 units inside the left and right edges, and ustop sits 5 units past the top.
		lstop = UnityEngine.Camera.main.ViewportToWorldPoint(new Vector3(0, 0, UnityEngine.Camera.main.transform.position.y)).x + 5;
		rstop = UnityEngine.Camera.main.ViewportToWorldPoint(new Vector3(1, 0, UnityEngine.Camera.main.transform.position.y)).x - 5;
		ustop = UnityEngine.Camera.main.ViewportToWorldPoint(new Vector3(0, 1, UnityEngine.Camera.main.transform.position.y)).z + 5;
		dstop = UnityEngine.Camera.main.ViewportToWorldPoint(new Vector3(0, 0, UnityEngine.Camera.main.transform.position.y)).z - 5;
		// The timers refer to methods by string name, so renaming any of them silently breaks the
		// chain.
		Invoke("EndShipCreating", 30);
		// Random.Range on ints excludes the maximum, so this first delay and every respawn delay
		// for this ship are exactly 1 second.
		Invoke("CreateShip2", UnityEngine.Random.Range(1, 2));
		boss = UnityEngine.GameObject.Find("boss1").GetComponent<Transform>();
		bossstartPos = boss.position;
	}
	
	public virtual void Update()
	{
		if (bossstop)
		{
			// Reapplied every frame until EndShipCreating clears bossstop, so any movement of the
			// boss before then is undone.
			boss.position = bossstartPos;
		}
	}
	
	public virtual void CreateShip2()
	{
		if (!sc)
		{
			return;
		}
		UnityEngine.Object.Instantiate(ShipPrefab2, new Vector3(UnityEngine.Random.Range(lstop, rstop), 0, ustop), Quaternion.Euler(0, 180, 0));
		Invoke("CreateShip2", UnityEngine.Random.Range(1, 2));
	}
	
	public virtual void CreateShip3()
	{
		if (!sc)
		{
			return;
		}
		UnityEngine.Object.Instantiate(ShipPrefab3, new Vector3(UnityEngine.Random.Range(lstop, rstop), 0, ustop + 5), Quaternion.Euler(0, 180, 0));
		Invoke("CreateShip3", UnityEngine.Random.Range(3, 4));
	}
	
	public virtual void CreateShip4()
	{
		if (!sc)
		{
			return;
		}
		UnityEngine.Object.Instantiate(ShipPrefab4, new Vector3(0, 0, ustop + 5), Quaternion.Euler(0, 0, 0));
		Invoke("CreateShip4", UnityEngine.Random.Range(10, 18));
	}
	
	public virtual void CreateShip5()
	{
		if (!sc)
		{
			return;
		}
		UnityEngine.Object.Instantiate(ShipPrefab5, new Vector3(0, 0, ustop + 5), Quaternion.Euler(0, 0, 0));
		Invoke("CreateShip5", UnityEngine.Random.Range(15, 25));
	}
	
	public virtual void Load2Level()
	{
		Ship1MyScr player = UnityEngine.GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
		// Of the stages here, only this one adds a bonus (100000 credits) before saving the total.
		player.credits += 100000;
		UnityEngine.PlayerPrefs.SetInt("CREDITS", player.credits);
		UnityEngine.PlayerPrefs.SetInt("LOCATION", 2);
		UnityEngine.PlayerPrefs.SetInt("COMPLETE21", 1);
		UnityEngine.PlayerPrefs.Save();
		UnityEngine.Application.LoadLevel(2);
	}
	
	public virtual void EndShipCreating()
	{
		sc = false;
		CancelInvoke("CreateShip2");
		bossstop = false;
		InvokeRepeating("IsBoss", 0, 1);
	}
	
	public virtual void IsBoss()
	{
		// Unity's overloaded bool check makes !boss true once boss1 has been destroyed. The poll
		// then cancels itself, so EndShipCreating2 is scheduled only once.
		if (!boss)
		{
			CancelInvoke("IsBoss");
			Invoke("EndShipCreating2", 10);
		}
	}
	
	public virtual void EndShipCreating2()
	{
		Ship1MyScr player = UnityEngine.GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
		player.Ending();
		Invoke("Load2Level", 1.5f);
	}
}
