/*
 * Plays an intro stage in two phases. For 60 seconds, four ship types spawn on independent timers
 * that reschedule themselves. Once spawning stops, ChangeText raises textcnt every 7 seconds and
 * OnGUI draws the caption for the current value. When the count passes the last caption, OnGUI
 * calls the player ship's Ending; 1.5 seconds later, Load2Level saves credits and the COMPLETE20
 * flag and loads scene 2. If COMPLETE20 was saved by an earlier run, the captions are skipped.
 */
using System;
using UnityEngine;
[Serializable]
public class SpawnerMarsIntro : MonoBehaviour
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
	/// <summary>
	/// Caption state: 0 draws nothing, 1 to 8 each select a caption, 9 and 10 end the stage, and
	/// values above 10 draw nothing.
	/// </summary>
	private int textcnt;
	public UnityEngine.GUIStyle LabelStyle;
	private bool sc;
#pragma warning restore 649
	
	public SpawnerMarsIntro()
	{
		sc = true;
	}
	
	public virtual void Start()
	{
		// Viewport corners are projected at the camera's height as depth. The side limits sit 5
		// units inside the screen, and ustop sits 5 units beyond the top.
		lstop = UnityEngine.Camera.main.ViewportToWorldPoint(new Vector3(0, 0, UnityEngine.Camera.main.transform.position.y)).x + 5;
		rstop = UnityEngine.Camera.main.ViewportToWorldPoint(new Vector3(1, 0, UnityEngine.Camera.main.transform.position.y)).x - 5;
		ustop = UnityEngine.Camera.main.ViewportToWorldPoint(new Vector3(0, 1, UnityEngine.Camera.main.transform.position.y)).z + 5;
		dstop = UnityEngine.Camera.main.ViewportToWorldPoint(new Vector3(0, 0, UnityEngine.Camera.main.transform.position.y)).z - 5;
		Invoke("EndShipCreating", 60);
		// Int ranges exclude their maximum, so the delays are 2 or 3 seconds here, 15 to 19 for
		// CreateShip3, 5 or 6 for CreateShip4 and 9 to 13 for CreateShip5.
		Invoke("CreateShip2", UnityEngine.Random.Range(2, 4));
		Invoke("CreateShip3", UnityEngine.Random.Range(15, 20));
		Invoke("CreateShip4", UnityEngine.Random.Range(5, 7));
		Invoke("CreateShip5", UnityEngine.Random.Range(9, 14));
	}
	
	public virtual void CreateShip2()
	{
		if (!sc)
		{
			return;
		}
		UnityEngine.Object.Instantiate(ShipPrefab2, new Vector3(UnityEngine.Random.Range(lstop, rstop), 0, ustop), Quaternion.Euler(0, 180, 0));
		Invoke("CreateShip2", UnityEngine.Random.Range(2, 4));
	}
	
	public virtual void CreateShip3()
	{
		if (!sc)
		{
			return;
		}
		UnityEngine.Object.Instantiate(ShipPrefab3, new Vector3(UnityEngine.Random.Range(lstop, rstop), 0, ustop + 5), Quaternion.Euler(0, 180, 0));
		Invoke("CreateShip3", UnityEngine.Random.Range(15, 20));
	}
	
	public virtual void CreateShip4()
	{
		if (!sc)
		{
			return;
		}
		UnityEngine.Object.Instantiate(ShipPrefab4, new Vector3(0, 0, ustop + 5), Quaternion.Euler(0, 0, 0));
		Invoke("CreateShip4", UnityEngine.Random.Range(5, 7));
	}
	
	public virtual void CreateShip5()
	{
		if (!sc)
		{
			return;
		}
		UnityEngine.Object.Instantiate(ShipPrefab5, new Vector3(0, 0, ustop + 5), Quaternion.Euler(0, 0, 0));
		Invoke("CreateShip5", UnityEngine.Random.Range(9, 14));
	}
	
	/// <summary>
	/// OnGUI may run several times per frame, so textcnt alone carries the state, and a caption is
	/// redrawn on every call while its value holds.
	/// </summary>
	public virtual void OnGUI()
	{
		if (textcnt == 1)
		{
			UnityEngine.GUI.Label(new Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height - 100), "Mars should become the second Earth.", LabelStyle);
		}
		if (textcnt == 2)
		{
			UnityEngine.GUI.Label(new Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height - 100), "Numerous attempts to terraform the planet have failed.", LabelStyle);
		}
		if (textcnt == 3)
		{
			UnityEngine.GUI.Label(new Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height - 100), "Cities in the wilderness are too expensive to build. \nStation on orbit would be much cheaper.", LabelStyle);
		}
		if (textcnt == 4)
		{
			UnityEngine.GUI.Label(new Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height - 100), "But one building was erected here. \nPrison for pirates.", LabelStyle);
		}
		if (textcnt == 5)
		{
			UnityEngine.GUI.Label(new Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height - 100), "Sometimes they go down there on the ships.", LabelStyle);
		}
		if (textcnt == 6)
		{
			UnityEngine.GUI.Label(new Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height - 100), "Sometimes they go into space without a spacesuit, \nas the death penalty.", LabelStyle);
		}
		if (textcnt == 7)
		{
			UnityEngine.GUI.Label(new Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height - 100), "They make a couple of turns in orbit, gradually decreasing, \nand then safely land on Mars.", LabelStyle);
		}
		if (textcnt == 8)
		{
			UnityEngine.GUI.Label(new Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height - 100), "My brother, who crossed \"into the dark side of power\" \nwas descended on the ship.", LabelStyle);
		}
		if (textcnt == 9)
		{
			// Moving from 9 to 10 falls straight into the next branch in the same call, so
			// reaching either value ends the stage the same way.
			textcnt += 1;
		}
		if (textcnt == 10)
		{
			// Incremented before the ending work so that later OnGUI calls cannot reach this
			// branch again and schedule Load2Level twice.
			textcnt += 1;
			Ship1MyScr player = UnityEngine.GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
			player.Ending();
			Invoke("Load2Level", 1.5f);
		}
	}
	
	public virtual void Load2Level()
	{
		Ship1MyScr player = UnityEngine.GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
		UnityEngine.PlayerPrefs.SetInt("CREDITS", player.credits);
		UnityEngine.PlayerPrefs.SetInt("LOCATION", 2);
		UnityEngine.PlayerPrefs.SetInt("COMPLETE20", 1);
		UnityEngine.PlayerPrefs.Save();
		UnityEngine.Application.LoadLevel(2);
	}
	
	public virtual void ChangeText()
	{
		textcnt += 1;
	}
	
	public virtual void EndShipCreating()
	{
		sc = false;
		CancelInvoke("CreateShip2");
		CancelInvoke("CreateShip3");
		CancelInvoke("CreateShip4");
		CancelInvoke("CreateShip5");
		// GetInt returns 0 for a key that was never saved, so a first play shows the captions. A
		// repeat play jumps to 10 and ends on the next OnGUI call.
		if (UnityEngine.PlayerPrefs.GetInt("COMPLETE20") == 1)
		{
			textcnt = 10;
		}
		else
		{
			// With the stage's timing, ChangeText fires first at 67 seconds, showing caption 1.
			// Caption 8 appears at 116 seconds, and at 123 seconds the count reaches 9, which ends
			// the stage.
			InvokeRepeating("ChangeText", 7, 7);
		}
	}
}
