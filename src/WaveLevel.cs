/*
 * Sends fifteen fixed waves of enemy ships, one every 5 seconds from 5 to 75 seconds after Start,
 * then ends the level at 80 seconds and loads scene 2. Each WaveN method only calls CreateShip
 * methods in a set mix. Unlike timed spawners, these create exactly one ship per call and never
 * reschedule. The sc flag, cleared by EndShipCreating, makes any later CreateShip call do nothing.
 * EndShipCreating2 then triggers the player's Ending and schedules Load2Level.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class WaveLevel : MonoBehaviour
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
	/// Spawning switch; it is cleared at 80 seconds, after the last wave at 75, so every wave
	/// spawns in full.
	/// </summary>
	private bool sc;

	private int where6ship;

	public WaveLevel()
	{
		sc = true;
	}

	public virtual void Start()
	{
		// lstop and rstop are 5 units inside the left and right viewport edges; ustop and dstop
		// are 5 units out along z from the top and bottom edges.
		lstop = Camera.main.ViewportToWorldPoint(new Vector3(0f, 0f, Camera.main.transform.position.y)).x + 5f;
		rstop = Camera.main.ViewportToWorldPoint(new Vector3(1f, 0f, Camera.main.transform.position.y)).x - 5f;
		ustop = Camera.main.ViewportToWorldPoint(new Vector3(0f, 1f, Camera.main.transform.position.y)).z + 5f;
		dstop = Camera.main.ViewportToWorldPoint(new Vector3(0f, 0f, Camera.main.transform.position.y)).z - 5f;
		// EndShipCreating cancels nothing; all fifteen waves are scheduled at or before 75
		// seconds, ahead of it.
		Invoke("EndShipCreating", 80f);
		Invoke("Wave1", 5f);
		Invoke("Wave2", 10f);
		Invoke("Wave3", 15f);
		Invoke("Wave4", 20f);
		Invoke("Wave5", 25f);
		Invoke("Wave6", 30f);
		Invoke("Wave7", 35f);
		Invoke("Wave8", 40f);
		Invoke("Wave9", 45f);
		Invoke("Wave10", 50f);
		Invoke("Wave11", 55f);
		Invoke("Wave12", 60f);
		Invoke("Wave13", 65f);
		Invoke("Wave14", 70f);
		Invoke("Wave15", 75f);
	}

	/// <summary>
	/// Twelve fighters, each placed at its own random x along the ustop line.
	/// </summary>
	public virtual void Wave1()
	{
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
	}

	public virtual void Wave2()
	{
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip3();
		CreateShip3();
		CreateShip3();
		CreateShip3();
	}

	public virtual void Wave3()
	{
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip4();
		CreateShip4();
	}

	public virtual void Wave4()
	{
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip5();
		CreateShip7();
	}

	public virtual void Wave5()
	{
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip6();
	}

	public virtual void Wave6()
	{
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip7();
	}

	public virtual void Wave7()
	{
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip3();
		CreateShip4();
	}

	public virtual void Wave8()
	{
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip3();
		CreateShip7();
	}

	public virtual void Wave9()
	{
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip3();
		CreateShip5();
	}

	public virtual void Wave10()
	{
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip3();
		CreateShip7();
	}

	public virtual void Wave11()
	{
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip4();
		CreateShip2();
		CreateShip5();
		CreateShip6();
	}

	public virtual void Wave12()
	{
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		// Four drifters, each choosing its edge independently, so several may enter from the same
		// side.
		CreateShip6();
		CreateShip6();
		CreateShip6();
		CreateShip6();
		CreateShip2();
	}

	public virtual void Wave13()
	{
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip3();
		CreateShip6();
		CreateShip6();
	}

	public virtual void Wave14()
	{
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip5();
		CreateShip5();
		CreateShip2();
		CreateShip3();
	}

	public virtual void Wave15()
	{
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip2();
		CreateShip4();
		CreateShip5();
	}

	public virtual void CreateShip2()
	{
		if (!sc)
		{
			return;
		}
		// x is a float between lstop and rstop inclusive and z is ustop; the fighter is rotated
		// 180 degrees about y.
		Object.Instantiate(FighterPrefab, new Vector3(Random.Range(lstop, rstop), 0f, ustop), Quaternion.Euler(0f, 180f, 0f));
	}

	public virtual void CreateShip3()
	{
		if (!sc)
		{
			return;
		}
		Object.Instantiate(CruiserPrefab, new Vector3(Random.Range(lstop, rstop), 0f, ustop + 5f), Quaternion.Euler(0f, 180f, 0f));
	}

	public virtual void CreateShip4()
	{
		if (!sc)
		{
			return;
		}
		Object.Instantiate(FreighterPrefab, new Vector3(0f, 0f, ustop + 5f), Quaternion.Euler(0f, 0f, 0f));
	}

	public virtual void CreateShip5()
	{
		if (!sc)
		{
			return;
		}
		Object.Instantiate(ScoutPrefab, new Vector3(0f, 0f, ustop + 5f), Quaternion.Euler(0f, 0f, 0f));
	}

	public virtual void CreateShip6()
	{
		if (!sc)
		{
			return;
		}
		// Random.Range(0, 4) picks one edge, 0 to 3. rstop + 5 and lstop - 5 sit exactly on the
		// right and left viewport edges, while ustop + 5 and dstop - 5 lie ten units out from the
		// top and bottom.
		where6ship = Random.Range(0, 4);
		if (where6ship == 0)
		{
			Object.Instantiate(DrifterPrefab, new Vector3(0f, 0f, ustop + 5f), Quaternion.Euler(0f, 0f, 0f));
		}
		if (where6ship == 1)
		{
			Object.Instantiate(DrifterPrefab, new Vector3(rstop + 5f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f));
		}
		if (where6ship == 2)
		{
			Object.Instantiate(DrifterPrefab, new Vector3(0f, 0f, dstop - 5f), Quaternion.Euler(0f, 0f, 0f));
		}
		if (where6ship == 3)
		{
			Object.Instantiate(DrifterPrefab, new Vector3(lstop - 5f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f));
		}
	}

	public virtual void CreateShip7()
	{
		if (!sc)
		{
			return;
		}
		// Boss x is an integer from -40 to 59, independent of the camera, placed 100 units beyond
		// ustop and 10 below y = 0.
		Object.Instantiate(BossPrefab, new Vector3(Random.Range(-40, 60), -10f, ustop + 100f), Quaternion.Euler(0f, 0f, 0f));
	}

	public virtual void Load2Level()
	{
		Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
		PlayerPrefs.SetInt("CREDITS", player.credits);
		PlayerPrefs.SetInt("LOCATION", 3);
		// Records location 3 and COMPLETE33, then saves before LoadLevel so the values persist
		// into scene 2.
		PlayerPrefs.SetInt("COMPLETE33", 1);
		PlayerPrefs.Save();
		Application.LoadLevel(2);
	}

	public virtual void EndShipCreating()
	{
		sc = false;
		// The ending starts 7 seconds later, at 87 seconds after Start, and Load2Level runs at
		// 88.5 seconds.
		Invoke("EndShipCreating2", 7f);
	}

	public virtual void EndShipCreating2()
	{
		// Find returns null if no object is named Ship1My, and GetComponent on it then throws, so
		// Load2Level is never scheduled.
		Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
		player.Ending();
		Invoke("Load2Level", 1.5f);
	}
}
