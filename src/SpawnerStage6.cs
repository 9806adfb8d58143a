/*
 * Runs an 80-second stage with five enemy types on self-rescheduling timers. The fifth type
 * arrives from one of the four screen sides, chosen at random on each spawn. All streams stop
 * together when EndShipCreating clears sc and cancels every timer. Seven seconds later, the player
 * ship's Ending runs, and 1.5 seconds after that, Load2Level saves credits, LOCATION 2 and
 * COMPLETE23 and loads scene 2.
 */
using System;
using UnityEngine;
[Serializable]
public class SpawnerStage6 : MonoBehaviour
{
#pragma warning disable 649
	public UnityEngine.Transform ShipPrefab2;
	public UnityEngine.Transform ShipPrefab3;
	public UnityEngine.Transform ShipPrefab4;
	public UnityEngine.Transform ShipPrefab5;
	public UnityEngine.Transform ShipPrefab6;
	private float lstop;
	private float rstop;
	private float ustop;
	/// <summary>
	/// The bottom edge of the view minus 5 units; ship6 uses it for spawns from below.
	/// </summary>
	private float dstop;
	private int textcnt;
	public UnityEngine.GUIStyle LabelStyle;
	private bool sc;
	/// <summary>
	/// Side chosen for the latest ship6 spawn: 0 is top, 1 right, 2 bottom and 3 left.
	/// </summary>
	private int where6ship;
#pragma warning restore 649
	
	public SpawnerStage6()
	{
		sc = true;
	}
	
	public virtual void Start()
	{
		lstop = UnityEngine.Camera.main.ViewportToWorldPoint(new Vector3(0, 0, UnityEngine.Camera.main.transform.position.y)).x + 5;
		rstop = UnityEngine.Camera.main.ViewportToWorldPoint(new Vector3(1, 0, UnityEngine.Camera.main.transform.position.y)).x - 5;
		ustop = UnityEngine.Camera.main.ViewportToWorldPoint(new Vector3(0, 1, UnityEngine.Camera.main.transform.position.y)).z + 5;
		dstop = UnityEngine.Camera.main.ViewportToWorldPoint(new Vector3(0, 0, UnityEngine.Camera.main.transform.position.y)).z - 5;
		Invoke("EndShipCreating", 80);
		// Int ranges exclude their top value, so these first delays and the matching respawn
		// delays are fixed: 3 seconds for types 2 and 4, and 15 for types 3, 5 and 6.
		Invoke("CreateShip2", UnityEngine.Random.Range(3, 4));
		Invoke("CreateShip3", UnityEngine.Random.Range(15, 16));
		Invoke("CreateShip4", UnityEngine.Random.Range(3, 4));
		Invoke("CreateShip5", UnityEngine.Random.Range(15, 16));
		Invoke("CreateShip6", UnityEngine.Random.Range(15, 16));
	}
	
	public virtual void CreateShip2()
	{
		if (!sc)
		{
			return;
		}
		UnityEngine.Object.Instantiate(ShipPrefab2, new Vector3(UnityEngine.Random.Range(lstop, rstop), 0, ustop), Quaternion.Euler(0, 180, 0));
		Invoke("CreateShip2", UnityEngine.Random.Range(3, 4));
	}
	
	public virtual void CreateShip3()
	{
		if (!sc)
		{
			return;
		}
		UnityEngine.Object.Instantiate(ShipPrefab3, new Vector3(UnityEngine.Random.Range(lstop, rstop), 0, ustop + 5), Quaternion.Euler(0, 180, 0));
		Invoke("CreateShip3", UnityEngine.Random.Range(15, 16));
	}
	
	public virtual void CreateShip4()
	{
		if (!sc)
		{
			return;
		}
		UnityEngine.Object.Instantiate(ShipPrefab4, new Vector3(0, 0, ustop + 5), Quaternion.Euler(0, 0, 0));
		Invoke("CreateShip4", UnityEngine.Random.Range(3, 4));
	}
	
	public virtual void CreateShip5()
	{
		if (!sc)
		{
			return;
		}
		UnityEngine.Object.Instantiate(ShipPrefab5, new Vector3(0, 0, ustop + 5), Quaternion.Euler(0, 0, 0));
		Invoke("CreateShip5", UnityEngine.Random.Range(15, 16));
	}
	
	public virtual void CreateShip6()
	{
		if (!sc)
		{
			return;
		}
		// Range(0, 4) on ints gives 0 to 3, so exactly one branch below spawns the ship and
		// reschedules the chain.
		where6ship = UnityEngine.Random.Range(0, 4);
		if (where6ship == 0)
		{
			UnityEngine.Object.Instantiate(ShipPrefab6, new Vector3(0, 0, ustop + 5), Quaternion.Euler(0, 0, 0));
			Invoke("CreateShip6", UnityEngine.Random.Range(15, 16));
		}
		if (where6ship == 1)
		{
			// rstop is the right edge minus 5, so rstop + 5 lands on the edge itself: with the
			// right edge at x = 40, rstop is 35 and the ship appears at 40. The left side mirrors
			// this, while top and bottom spawns sit 10 units beyond their edges.
			UnityEngine.Object.Instantiate(ShipPrefab6, new Vector3(rstop + 5, 0, 0), Quaternion.Euler(0, 0, 0));
			Invoke("CreateShip6", UnityEngine.Random.Range(15, 16));
		}
		if (where6ship == 2)
		{
			UnityEngine.Object.Instantiate(ShipPrefab6, new Vector3(0, 0, dstop - 5), Quaternion.Euler(0, 0, 0));
			Invoke("CreateShip6", UnityEngine.Random.Range(15, 16));
		}
		if (where6ship == 3)
		{
			UnityEngine.Object.Instantiate(ShipPrefab6, new Vector3(lstop - 5, 0, 0), Quaternion.Euler(0, 0, 0));
			Invoke("CreateShip6", UnityEngine.Random.Range(15, 16));
		}
	}
	
	public virtual void Load2Level()
	{
		Ship1MyScr player = UnityEngine.GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
		UnityEngine.PlayerPrefs.SetInt("CREDITS", player.credits);
		UnityEngine.PlayerPrefs.SetInt("LOCATION", 2);
		UnityEngine.PlayerPrefs.SetInt("COMPLETE23", 1);
		UnityEngine.PlayerPrefs.Save();
		UnityEngine.Application.LoadLevel(2);
	}
	
	public virtual void EndShipCreating()
	{
		sc = false;
		CancelInvoke("CreateShip2");
		CancelInvoke("CreateShip3");
		CancelInvoke("CreateShip4");
		CancelInvoke("CreateShip5");
		CancelInvoke("CreateShip6");
		// Every stream started in Start is cancelled here before the 7-second wait for the ending.
		Invoke("EndShipCreating2", 7);
	}
	
	public virtual void EndShipCreating2()
	{
		Ship1MyScr player = UnityEngine.GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
		player.Ending();
		Invoke("Load2Level", 1.5f);
	}
}
