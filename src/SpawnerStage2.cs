/*
 * Runs a 120-second stage with two enemy streams. One ship type spawns at a random x along the top
 * edge every 2 seconds; another spawns at the top centre at an interval that shrinks as the stage
 * goes on. ChangeFreq lowers that shared interval each second, and each CreateShip5 call reads it
 * when rescheduling. After spawning ends, Ending runs 7 seconds later and Load2Level 1.5 seconds
 * after that, saving COMPLETE13 and loading scene 2.
 */
using System;
using UnityEngine;
[Serializable]
public class SpawnerStage2 : MonoBehaviour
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
	/// Seconds until the next centre spawn. It starts at 10 and drops 0.05 per second, so it is
	/// about 7 at 60 seconds and about 4 near the 120-second end.
	/// </summary>
	private float ship5createFreq;
#pragma warning restore 649
	
	public SpawnerStage2()
	{
		sc = true;
		ship5createFreq = 10;
	}
	
	public virtual void Start()
	{
		lstop = UnityEngine.Camera.main.ViewportToWorldPoint(new Vector3(0, 0, UnityEngine.Camera.main.transform.position.y)).x + 5;
		rstop = UnityEngine.Camera.main.ViewportToWorldPoint(new Vector3(1, 0, UnityEngine.Camera.main.transform.position.y)).x - 5;
		ustop = UnityEngine.Camera.main.ViewportToWorldPoint(new Vector3(0, 1, UnityEngine.Camera.main.transform.position.y)).z + 5;
		dstop = UnityEngine.Camera.main.ViewportToWorldPoint(new Vector3(0, 0, UnityEngine.Camera.main.transform.position.y)).z - 5;
		Invoke("EndShipCreating", 120);
		// EndShipCreating does not cancel this, so the interval keeps shrinking until the scene
		// changes.
		InvokeRepeating("ChangeFreq", 0, 1);
		Invoke("CreateShip2", UnityEngine.Random.Range(1, 2));
		Invoke("CreateShip5", ship5createFreq);
	}
	
	public virtual void ChangeFreq()
	{
		ship5createFreq -= 0.05f;
	}
	
	public virtual void CreateShip2()
	{
		if (!sc)
		{
			return;
		}
		UnityEngine.Object.Instantiate(ShipPrefab2, new Vector3(UnityEngine.Random.Range(lstop, rstop), 0, ustop), Quaternion.Euler(0, 180, 0));
		// Because the int range excludes 3, this gap is always 2 seconds.
		Invoke("CreateShip2", UnityEngine.Random.Range(2, 3));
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
		// The interval is read fresh at each spawn, so gaps shorten over time: a ship spawned at
		// 60 seconds waits about 7 seconds, and one at 100 seconds waits about 5.
		Invoke("CreateShip5", ship5createFreq);
	}
	
	public virtual void Load2Level()
	{
		Ship1MyScr player = UnityEngine.GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
		UnityEngine.PlayerPrefs.SetInt("CREDITS", player.credits);
		UnityEngine.PlayerPrefs.SetInt("LOCATION", 1);
		UnityEngine.PlayerPrefs.SetInt("COMPLETE13", 1);
		UnityEngine.PlayerPrefs.Save();
		UnityEngine.Application.LoadLevel(2);
	}
	
	public virtual void EndShipCreating()
	{
		sc = false;
		CancelInvoke("CreateShip2");
		CancelInvoke("CreateShip5");
		// Only two streams were started in Start, so only those two are cancelled.
		Invoke("EndShipCreating2", 7);
	}
	
	public virtual void EndShipCreating2()
	{
		Ship1MyScr player = UnityEngine.GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
		player.Ending();
		Invoke("Load2Level", 1.5f);
	}
}
