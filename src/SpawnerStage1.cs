/*
 * Runs a 120-second stage with a single enemy stream. CreateShip3 spawns a ship just beyond the
 * top edge and reschedules itself every 3 seconds until EndShipCreating fires. Ten seconds later,
 * the player ship's Ending runs. After 1.5 seconds more, Load2Level stores credits, LOCATION 1 and
 * COMPLETE12, then loads scene 2. The other CreateShip methods are never scheduled in this stage.
 */
using System;
using UnityEngine;
[Serializable]
public class SpawnerStage1 : MonoBehaviour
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
	/// <summary>
	/// Cleared when spawning ends. Each CreateShip method checks this flag first and, if it is
	/// false, returns without spawning or rescheduling.
	/// </summary>
	private bool sc;
#pragma warning restore 649
	
	public SpawnerStage1()
	{
		sc = true;
	}
	
	public virtual void Start()
	{
		lstop = UnityEngine.Camera.main.ViewportToWorldPoint(new Vector3(0, 0, UnityEngine.Camera.main.transform.position.y)).x + 5;
		rstop = UnityEngine.Camera.main.ViewportToWorldPoint(new Vector3(1, 0, UnityEngine.Camera.main.transform.position.y)).x - 5;
		ustop = UnityEngine.Camera.main.ViewportToWorldPoint(new Vector3(0, 1, UnityEngine.Camera.main.transform.position.y)).z + 5;
		dstop = UnityEngine.Camera.main.ViewportToWorldPoint(new Vector3(0, 0, UnityEngine.Camera.main.transform.position.y)).z - 5;
		Invoke("EndShipCreating", 120);
		// Random.Range(3, 4) on ints always yields 3 because the upper bound is excluded, and the
		// respawn delay below behaves the same way.
		Invoke("CreateShip3", UnityEngine.Random.Range(3, 4));
	}
	
	public virtual void CreateShip2()
	{
		if (!sc)
		{
			return;
		}
		UnityEngine.Object.Instantiate(ShipPrefab2, new Vector3(UnityEngine.Random.Range(lstop, rstop), 0, ustop), Quaternion.Euler(0, 180, 0));
		Invoke("CreateShip2", UnityEngine.Random.Range(2, 3));
	}
	
	public virtual void CreateShip3()
	{
		if (!sc)
		{
			return;
		}
		// x is drawn between the inset side limits and z lies 10 units beyond the top edge. The
		// 180 degree turn about Y flips the ship's facing relative to the centre spawns.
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
		UnityEngine.PlayerPrefs.SetInt("CREDITS", player.credits);
		UnityEngine.PlayerPrefs.SetInt("LOCATION", 1);
		UnityEngine.PlayerPrefs.SetInt("COMPLETE12", 1);
		UnityEngine.PlayerPrefs.Save();
		UnityEngine.Application.LoadLevel(2);
	}
	
	public virtual void EndShipCreating()
	{
		sc = false;
		CancelInvoke("CreateShip3");
		// The ending waits 10 seconds after the last spawn before calling the player ship's
		// Ending.
		Invoke("EndShipCreating2", 10);
	}
	
	public virtual void EndShipCreating2()
	{
		Ship1MyScr player = UnityEngine.GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
		player.Ending();
		Invoke("Load2Level", 1.5f);
	}
}
