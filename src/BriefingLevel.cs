/*
 * Spawns enemy ships on randomized timers for 80 seconds, then shows a sequence of captions and
 * moves to scene 2. Start derives spawn bounds from the main camera and schedules one
 * self-rescheduling spawner per ship type. EndShipCreating clears the shared sc flag and cancels
 * those spawners. ChangeText then advances textcnt on a timer and OnGUI draws the matching
 * caption; at 8, OnGUI triggers the player's ending and schedules Load2Level.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class BriefingLevel : MonoBehaviour
{
	public Transform FighterPrefab;

	public Transform CruiserPrefab;

	public Transform FreighterPrefab;

	public Transform ScoutPrefab;

	public Transform DrifterPrefab;

	public Transform BossPrefab;

	/// <summary>
	/// Spawn bounds set in Start: lstop and rstop are 5 units inside the left and right viewport
	/// edges, while ustop and dstop are 5 units out along z from the top and bottom edges.
	/// </summary>
	private float lstop;

	private float rstop;

	private float ustop;

	private float dstop;

	private int textcnt;

	public GUIStyle LabelStyle;

	private bool sc;

	private int where6ship;

	public BriefingLevel()
	{
		sc = true;
	}

	public virtual void Start()
	{
		lstop = Camera.main.ViewportToWorldPoint(new Vector3(0f, 0f, Camera.main.transform.position.y)).x + 5f;
		rstop = Camera.main.ViewportToWorldPoint(new Vector3(1f, 0f, Camera.main.transform.position.y)).x - 5f;
		ustop = Camera.main.ViewportToWorldPoint(new Vector3(0f, 1f, Camera.main.transform.position.y)).z + 5f;
		dstop = Camera.main.ViewportToWorldPoint(new Vector3(0f, 0f, Camera.main.transform.position.y)).z - 5f;
		// Int Random.Range excludes its upper bound, so (2, 8) gives 2 to 7 seconds, while (5, 6),
		// (20, 21) and (15, 16) always give exactly 5, 20 and 15.
		Invoke("EndShipCreating", 80f);
		Invoke("CreateShip2", Random.Range(2, 8));
		Invoke("CreateShip3", Random.Range(10, 25));
		Invoke("CreateShip4", Random.Range(5, 6));
		Invoke("CreateShip5", Random.Range(8, 15));
		Invoke("CreateShip6", Random.Range(20, 21));
		Invoke("CreateShip7", Random.Range(15, 16));
	}

	public virtual void CreateShip2()
	{
		if (!sc)
		{
			return;
		}
		Object.Instantiate(FighterPrefab, new Vector3(Random.Range(lstop, rstop), 0f, ustop), Quaternion.Euler(0f, 180f, 0f));
		// Each spawner reschedules itself, so the chain ends only through sc or CancelInvoke.
		Invoke("CreateShip2", Random.Range(2, 8));
	}

	public virtual void CreateShip3()
	{
		if (!sc)
		{
			return;
		}
		Object.Instantiate(CruiserPrefab, new Vector3(Random.Range(lstop, rstop), 0f, ustop + 5f), Quaternion.Euler(0f, 180f, 0f));
		Invoke("CreateShip3", Random.Range(10, 15));
	}

	public virtual void CreateShip4()
	{
		if (!sc)
		{
			return;
		}
		Object.Instantiate(FreighterPrefab, new Vector3(0f, 0f, ustop + 5f), Quaternion.Euler(0f, 0f, 0f));
		Invoke("CreateShip4", Random.Range(5, 6));
	}

	public virtual void CreateShip5()
	{
		if (!sc)
		{
			return;
		}
		Object.Instantiate(ScoutPrefab, new Vector3(0f, 0f, ustop + 5f), Quaternion.Euler(0f, 0f, 0f));
		Invoke("CreateShip5", Random.Range(8, 15));
	}

	public virtual void CreateShip6()
	{
		if (!sc)
		{
			return;
		}
		// Picks one of four edges, 0 to 3. Since rstop is the right edge minus 5, rstop + 5 lands
		// exactly on that edge, and lstop - 5 likewise on the left edge. ustop + 5 and dstop - 5
		// sit 10 units out from the top and bottom edges.
		where6ship = Random.Range(0, 4);
		if (where6ship == 0)
		{
			Object.Instantiate(DrifterPrefab, new Vector3(0f, 0f, ustop + 5f), Quaternion.Euler(0f, 0f, 0f));
			Invoke("CreateShip6", Random.Range(20, 21));
		}
		if (where6ship == 1)
		{
			Object.Instantiate(DrifterPrefab, new Vector3(rstop + 5f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f));
			Invoke("CreateShip6", Random.Range(20, 21));
		}
		if (where6ship == 2)
		{
			Object.Instantiate(DrifterPrefab, new Vector3(0f, 0f, dstop - 5f), Quaternion.Euler(0f, 0f, 0f));
			Invoke("CreateShip6", Random.Range(20, 21));
		}
		if (where6ship == 3)
		{
			Object.Instantiate(DrifterPrefab, new Vector3(lstop - 5f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f));
			Invoke("CreateShip6", Random.Range(20, 21));
		}
	}

	public virtual void CreateShip7()
	{
		if (!sc)
		{
			return;
		}
		Object.Instantiate(BossPrefab, new Vector3(Random.Range(-40, 60), -10f, ustop + 100f), Quaternion.Euler(0f, 0f, 0f));
		Invoke("CreateShip7", Random.Range(15, 16));
	}

	public virtual void OnGUI()
	{
		if (textcnt == 1)
		{
			GUI.Label(new Rect(0f, 0f, Screen.width, Screen.height - 100), "Large planet with rings and another beggar orbital city.", LabelStyle);
		}
		if (textcnt == 2)
		{
			GUI.Label(new Rect(0f, 0f, Screen.width, Screen.height - 100), "Compared with Jupiter, it looks a little pale...", LabelStyle);
		}
		if (textcnt == 3)
		{
			GUI.Label(new Rect(0f, 0f, Screen.width, Screen.height - 100), "Clear disks around a large ball sometimes gleaming\n in the rays of our fat old sun.", LabelStyle);
		}
		if (textcnt == 4)
		{
			GUI.Label(new Rect(0f, 0f, Screen.width, Screen.height - 100), "Such an interesting satellite, Titan turned out to be \na strange and useless world.", LabelStyle);
		}
		if (textcnt == 5)
		{
			GUI.Label(new Rect(0f, 0f, Screen.width, Screen.height - 100), "It is true, it has many hydrocarbons.", LabelStyle);
		}
		if (textcnt == 6)
		{
			GUI.Label(new Rect(0f, 0f, Screen.width, Screen.height - 100), "But our ships do not run on gasoline.", LabelStyle);
		}
		if (textcnt == 7)
		{
			GUI.Label(new Rect(0f, 0f, Screen.width, Screen.height - 100), "We are in favor of environmentally-friendly sources of energy! )", LabelStyle);
		}
		if (textcnt == 8)
		{
			// Incremented first so this block runs only once, since OnGUI is called several times
			// per frame.
			textcnt++;
			Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
			player.Ending();
			Invoke("Load2Level", 1.5f);
		}
	}

	public virtual void Load2Level()
	{
		Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
		PlayerPrefs.SetInt("CREDITS", player.credits);
		PlayerPrefs.SetInt("LOCATION", 4);
		// PlayerPrefs.Save runs before LoadLevel so credits, location 4 and COMPLETE40 persist
		// into scene 2.
		PlayerPrefs.SetInt("COMPLETE40", 1);
		PlayerPrefs.Save();
		Application.LoadLevel(2);
	}

	/// <summary>
	/// Repeats 15 seconds after EndShipCreating and then every 7 seconds, so caption 1 appears 95
	/// seconds after Start and textcnt reaches 8 at 144 seconds.
	/// </summary>
	public virtual void ChangeText()
	{
		textcnt++;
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
		// GetInt returns 0 when the key is missing, so only a player who already completed this
		// level skips the captions and goes straight to the ending.
		if (PlayerPrefs.GetInt("COMPLETE40") == 1)
		{
			textcnt = 8;
		}
		else
		{
			InvokeRepeating("ChangeText", 15f, 7f);
		}
	}
}
