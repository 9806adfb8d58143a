/*
 * Runs a timed battle. Three self-rescheduling spawn chains start in Start, and EndShipCreating
 * stops them after 120 seconds. Seven seconds later the player's Ending runs, and 1.5 seconds
 * after that credits, LOCATION 1 and COMPLETE11 are saved and scene 2 loads.
 */
using UnityEngine;

public class ShipSpawnerLevel11 : MonoBehaviour
{
	
	public Transform Ship2Prefab;
	public Transform Ship3Prefab;
	public Transform Ship4Prefab;
	public Transform Ship5Prefab;
	
	private float lstop;
	private float rstop;
	private float ustop;
	private float dstop;
	
	private int textcnt;
	
	public GUIStyle labelStyle;
	
	private bool sc = true;
	
	void Start()
	{
		lstop = Camera.main.ViewportToWorldPoint(new Vector3(0,0,Camera.main.transform.position.y)).x+5;
		rstop = Camera.main.ViewportToWorldPoint(new Vector3(1,0,Camera.main.transform.position.y)).x-5;
		ustop = Camera.main.ViewportToWorldPoint(new Vector3(0,1,Camera.main.transform.position.y)).z+5;
		dstop = Camera.main.ViewportToWorldPoint(new Vector3(0,0,Camera.main.transform.position.y)).z-5;

		Invoke("EndShipCreating",120);

		// Integer Random.Range excludes its maximum, so Random.Range(2, 3) is always 2 and ship 2
		// spawns every 2 seconds. Ship 4 waits 10 to 17 seconds and ship 5 waits 15 to 24.
		Invoke("CreateShip2",Random.Range(2, 3));
		Invoke("CreateShip4",Random.Range(10, 18));
		Invoke("CreateShip5",Random.Range(15, 25));
	}
	
	
	
	void CreateShip2()
	{
		if(!sc) return;
		// Enters at a random x inside the side bounds, past the top edge, turned to face -z; ships
		// 4 and 5 enter at x = 0.
		Instantiate(Ship2Prefab, new Vector3(Random.Range(lstop, rstop), 0, ustop), Quaternion.Euler(0,180,0));
		Invoke("CreateShip2",Random.Range(2, 3));
	}
	
	void CreateShip4()
	{
		if(!sc) return;
		Instantiate(Ship4Prefab, new Vector3(0, 0, ustop+5), Quaternion.Euler(0,0,0));
		Invoke("CreateShip4",Random.Range(10,18));
	}

	void CreateShip5()
	{
		if(!sc) return;
		Instantiate(Ship5Prefab, new Vector3(0, 0, ustop+5), Quaternion.Euler(0,0,0));
		Invoke("CreateShip5",Random.Range(15, 25));
	}
	
	void Load2Level()
	{
		Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
		
		PlayerPrefs.SetInt("CREDITS", player.credits);
		PlayerPrefs.SetInt("LOCATION", 1);
		PlayerPrefs.SetInt("COMPLETE11", 1);
		PlayerPrefs.Save();
		Application.LoadLevel(2);
	}
	
	void EndShipCreating()
	{
		sc = false;
		CancelInvoke("CreateShip2");
		CancelInvoke("CreateShip4");
		CancelInvoke("CreateShip5");
	
		Invoke("EndShipCreating2",7);
	}

	void EndShipCreating2()
	{
		Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
		player.Ending();

		Invoke("Load2Level",1.5f);
	}

}
