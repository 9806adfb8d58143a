/*
 * Spawns every enemy type on independent random timers for 150 seconds, then triggers the player's
 * ending and loads scene 2. Start computes spawn bounds from the main camera and queues each
 * CreateShip method. Each of these spawns one ship and requeues itself 1 to 19 seconds later while
 * sc is true. EndShipCreating stops the spawners; 7 seconds later EndShipCreating2 calls the
 * player's Ending and schedules Load2Level 1.5 seconds on.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class LongRandomSpawnLevel : MonoBehaviour
{
	public Transform FighterPrefab;

	public Transform CruiserPrefab;

	public Transform FreighterPrefab;

	public Transform ScoutPrefab;

	public Transform DrifterPrefab;

	public Transform BossPrefab;

	private float lstop;

	private float rstop;

	private float ustop;

	private float dstop;

	private int textcnt;

	public GUIStyle LabelStyle;

	/// <summary>
	/// Spawning switch checked first by every CreateShip method; EndShipCreating clears it.
	/// </summary>
	private bool sc;

	private int where6ship;

	public LongRandomSpawnLevel()
	{
		sc = true;
	}

	public virtual void Start()
	{
		// lstop and rstop lie 5 units inside the left and right viewport edges; ustop and dstop
		// lie 5 units out along z from the top and bottom edges.
		lstop = Camera.main.ViewportToWorldPoint(new Vector3(0f, 0f, Camera.main.transform.position.y)).x + 5f;
		rstop = Camera.main.ViewportToWorldPoint(new Vector3(1f, 0f, Camera.main.transform.position.y)).x - 5f;
		ustop = Camera.main.ViewportToWorldPoint(new Vector3(0f, 1f, Camera.main.transform.position.y)).z + 5f;
		dstop = Camera.main.ViewportToWorldPoint(new Vector3(0f, 0f, Camera.main.transform.position.y)).z - 5f;
		Invoke("EndShipCreating", 150f);
		// Int Random.Range excludes the upper bound, so each first delay is 1 to 19 whole seconds.
		Invoke("CreateShip2", Random.Range(1, 20));
		Invoke("CreateShip3", Random.Range(1, 20));
		Invoke("CreateShip4", Random.Range(1, 20));
		Invoke("CreateShip5", Random.Range(1, 20));
		Invoke("CreateShip6", Random.Range(1, 20));
		Invoke("CreateShip7", Random.Range(1, 20));
	}

	public virtual void CreateShip2()
	{
		if (!sc)
		{
			return;
		}
		Object.Instantiate(FighterPrefab, new Vector3(Random.Range(lstop, rstop), 0f, ustop), Quaternion.Euler(0f, 180f, 0f));
		Invoke("CreateShip2", Random.Range(1, 20));
	}

	public virtual void CreateShip3()
	{
		if (!sc)
		{
			return;
		}
		Object.Instantiate(CruiserPrefab, new Vector3(Random.Range(lstop, rstop), 0f, ustop + 5f), Quaternion.Euler(0f, 180f, 0f));
		Invoke("CreateShip3", Random.Range(1, 20));
	}

	public virtual void CreateShip4()
	{
		if (!sc)
		{
			return;
		}
		Object.Instantiate(FreighterPrefab, new Vector3(0f, 0f, ustop + 5f), Quaternion.Euler(0f, 0f, 0f));
		Invoke("CreateShip4", Random.Range(1, 20));
	}

	public virtual void CreateShip5()
	{
		if (!sc)
		{
			return;
		}
		Object.Instantiate(ScoutPrefab, new Vector3(0f, 0f, ustop + 5f), Quaternion.Euler(0f, 0f, 0f));
		Invoke("CreateShip5", Random.Range(1, 20));
	}

	public virtual void CreateShip6()
	{
		if (!sc)
		{
			return;
		}
		// Chooses one of four edges. rstop + 5 and lstop - 5 fall exactly on the right and left
		// viewport edges, since rstop and lstop were inset by 5.
		where6ship = Random.Range(0, 4);
		if (where6ship == 0)
		{
			Object.Instantiate(DrifterPrefab, new Vector3(0f, 0f, ustop + 5f), Quaternion.Euler(0f, 0f, 0f));
			Invoke("CreateShip6", Random.Range(1, 20));
		}
		if (where6ship == 1)
		{
			Object.Instantiate(DrifterPrefab, new Vector3(rstop + 5f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f));
			Invoke("CreateShip6", Random.Range(1, 20));
		}
		if (where6ship == 2)
		{
			Object.Instantiate(DrifterPrefab, new Vector3(0f, 0f, dstop - 5f), Quaternion.Euler(0f, 0f, 0f));
			Invoke("CreateShip6", Random.Range(1, 20));
		}
		if (where6ship == 3)
		{
			Object.Instantiate(DrifterPrefab, new Vector3(lstop - 5f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f));
			Invoke("CreateShip6", Random.Range(1, 20));
		}
	}

	public virtual void CreateShip7()
	{
		if (!sc)
		{
			return;
		}
		// Boss x is an integer from -40 to 59, not bound to the camera, placed 100 units beyond
		// ustop.
		Object.Instantiate(BossPrefab, new Vector3(Random.Range(-40, 60), -10f, ustop + 100f), Quaternion.Euler(0f, 0f, 0f));
		Invoke("CreateShip7", Random.Range(1, 20));
	}

	public virtual void Load2Level()
	{
		Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
		PlayerPrefs.SetInt("CREDITS", player.credits);
		PlayerPrefs.SetInt("LOCATION", 4);
		PlayerPrefs.SetInt("COMPLETE42", 1);
		// Save is called before LoadLevel so credits, location 4 and COMPLETE42 persist into scene
		// 2.
		PlayerPrefs.Save();
		Application.LoadLevel(2);
	}

	public virtual void EndShipCreating()
	{
		sc = false;
		CancelInvoke("CreateShip2");
		CancelInvoke("CreateShip3");
		CancelInvoke("CreateShip4");
		CancelInvoke("CreateShip5");
		CancelInvoke("CreateShip6");
		CancelInvoke("CreateShip7");
		Invoke("EndShipCreating2", 7f);
	}

	public virtual void EndShipCreating2()
	{
		Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
		player.Ending();
		Invoke("Load2Level", 1.5f);
	}
}
