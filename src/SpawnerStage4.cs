/*
 * Runs a 60-second stage with four enemy types, each on its own self-rescheduling timer. Two types
 * spawn at a random x beyond the top edge and two at the top centre. EndShipCreating clears sc and
 * cancels all four timers. The player ship's Ending then runs after 7 seconds, and Load2Level
 * follows 1.5 seconds later, saving credits, LOCATION 2 and COMPLETE22 before loading scene 2.
 */
using System;
using UnityEngine;
[Serializable]
public class SpawnerStage4 : MonoBehaviour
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
#pragma warning restore 649
	
	public SpawnerStage4()
	{
		sc = true;
	}
	
	public virtual void Start()
	{
		lstop = UnityEngine.Camera.main.ViewportToWorldPoint(new Vector3(0, 0, UnityEngine.Camera.main.transform.position.y)).x + 5;
		rstop = UnityEngine.Camera.main.ViewportToWorldPoint(new Vector3(1, 0, UnityEngine.Camera.main.transform.position.y)).x - 5;
		ustop = UnityEngine.Camera.main.ViewportToWorldPoint(new Vector3(0, 1, UnityEngine.Camera.main.transform.position.y)).z + 5;
		dstop = UnityEngine.Camera.main.ViewportToWorldPoint(new Vector3(0, 0, UnityEngine.Camera.main.transform.position.y)).z - 5;
		Invoke("EndShipCreating", 60);
		// Each first delay matches that method's respawn range. With the int upper bound excluded,
		// these give 1, 5, 5 to 7 and 20 to 24 seconds.
		Invoke("CreateShip2", UnityEngine.Random.Range(1, 2));
		Invoke("CreateShip3", UnityEngine.Random.Range(5, 6));
		Invoke("CreateShip4", UnityEngine.Random.Range(5, 8));
		Invoke("CreateShip5", UnityEngine.Random.Range(20, 25));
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
		Invoke("CreateShip3", UnityEngine.Random.Range(5, 6));
	}
	
	public virtual void CreateShip4()
	{
		if (!sc)
		{
			return;
		}
		// Centre spawns use x of 0 and no rotation, unlike the random-x types, which are turned
		// 180 degrees about Y.
		UnityEngine.Object.Instantiate(ShipPrefab4, new Vector3(0, 0, ustop + 5), Quaternion.Euler(0, 0, 0));
		Invoke("CreateShip4", UnityEngine.Random.Range(5, 8));
	}
	
	public virtual void CreateShip5()
	{
		if (!sc)
		{
			return;
		}
		UnityEngine.Object.Instantiate(ShipPrefab5, new Vector3(0, 0, ustop + 5), Quaternion.Euler(0, 0, 0));
		Invoke("CreateShip5", UnityEngine.Random.Range(20, 25));
	}
	
	public virtual void Load2Level()
	{
		// Credits are read from the player object named Ship1My, which must still exist 1.5
		// seconds after Ending is called.
		Ship1MyScr player = UnityEngine.GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
		UnityEngine.PlayerPrefs.SetInt("CREDITS", player.credits);
		UnityEngine.PlayerPrefs.SetInt("LOCATION", 2);
		UnityEngine.PlayerPrefs.SetInt("COMPLETE22", 1);
		UnityEngine.PlayerPrefs.Save();
		UnityEngine.Application.LoadLevel(2);
	}
	
	public virtual void EndShipCreating()
	{
		// Either step alone would halt the streams: cancelled calls never run, and any call that
		// did run would return at the sc check.
		sc = false;
		CancelInvoke("CreateShip2");
		CancelInvoke("CreateShip3");
		CancelInvoke("CreateShip4");
		CancelInvoke("CreateShip5");
		Invoke("EndShipCreating2", 7);
	}
	
	public virtual void EndShipCreating2()
	{
		Ship1MyScr player = UnityEngine.GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
		player.Ending();
		Invoke("Load2Level", 1.5f);
	}
}
