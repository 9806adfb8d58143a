/*
 * Spawns enemy waves for a timed stage, then ends it. Start projects the camera's view into four
 * spawn bounds and schedules the first Ship2 and Ship5 spawns, and each spawn method schedules
 * itself again with Invoke while sc is true. At 100 seconds EndShipCreating clears sc and cancels
 * pending spawns. Ten seconds later the player ship's Ending runs, and 1.5 seconds after that
 * progress is saved and scene 2 loads.
 */
using UnityEngine;

[System.Serializable]
public class ShipSpawner : MonoBehaviour
{	
	public Transform Ship2Prefab;
	public Transform Ship3Prefab;
	public Transform Ship4Prefab;
	public Transform Ship5Prefab;
	public Transform Ship6Prefab;
	public Transform Ship7Prefab;
	public Transform Ship8Prefab;
	
	float lstop;
	float rstop;
	float ustop;
	float dstop;
	
	int textcnt = 0;
	public GUIStyle labelStyle;

	/// <summary>
	/// Spawn gate that EndShipCreating clears, so a callback that still fires neither spawns nor
	/// schedules again.
	/// </summary>
	bool sc = true;
	int where6ship;
	
	public virtual void Start () 
	{
		// Viewport corners are projected at a distance equal to the camera's height; x bounds are
		// pulled 5 units inward and z bounds pushed 5 units outward.
		lstop = Camera.main.ViewportToWorldPoint(new Vector3(0,0,Camera.main.transform.position.y)).x + 5;
		rstop = Camera.main.ViewportToWorldPoint(new Vector3(1,0,Camera.main.transform.position.y)).x - 5;
		ustop = Camera.main.ViewportToWorldPoint(new Vector3(0,1,Camera.main.transform.position.y)).z + 5;
		dstop = Camera.main.ViewportToWorldPoint(new Vector3(0,0,Camera.main.transform.position.y)).z - 5;
		
		Invoke("EndShipCreating", 100);

		Invoke ("CreateShip2", Random.Range(0.5f, 0.8f));
		Invoke ("CreateShip5", 95);
		
	}
	
	public virtual void CreateShip2 () {
		if (!sc) return;
		// Ship2 appears at a random x inside the inner bounds, just past the top bound, yawed 180
		// degrees.
		Instantiate (Ship2Prefab, new Vector3(Random.Range(lstop, rstop), 0, ustop), Quaternion.Euler(0, 180, 0));
		Invoke ("CreateShip2", Random.Range(0.5f, 0.8f));
	}
	
	public virtual void CreateShip3 () {
		if (!sc) return;
		Instantiate (Ship3Prefab, new Vector3(Random.Range(lstop, rstop), 0, ustop + 5), Quaternion.Euler(0, 180, 0));
		// The integer overload of Random.Range excludes the maximum, so the delay is a whole 10 to
		// 14 seconds.
		Invoke ("CreateShip3", Random.Range(10, 15));
	}
	
	public virtual void CreateShip4 () {
		if (!sc) return;
		Instantiate (Ship4Prefab, new Vector3(0, 0, ustop + 5), Quaternion.Euler(0, 0, 0));
		Invoke ("CreateShip4", Random.Range(7, 8));
	}
	
	public virtual void CreateShip5 () {
		if (!sc) return;
		Instantiate (Ship5Prefab, new Vector3(0, 0, ustop + 5), Quaternion.Euler(0, 0, 0));
		// The first spawn is at 95 seconds; the repeat due at 190 seconds is cancelled at 100, so
		// one Ship5 appears.
		Invoke ("CreateShip5", 95);
	}
	
	public virtual void CreateShip6 () {
		if (!sc) return;
		// 0, 1 or 2 picks a spawn just beyond the top, right or bottom bound.
		where6ship = Random.Range(0,3);
		if (where6ship == 0) {
			Instantiate (Ship6Prefab, new Vector3(0, 0, ustop + 5), Quaternion.Euler(0, 0, 0));
			Invoke ("CreateShip6", Random.Range(20, 40));
		}

		if (where6ship == 1) {
			Instantiate (Ship6Prefab, new Vector3(rstop + 5, 0, 0), Quaternion.Euler(0, 0, 0));
			Invoke ("CreateShip6", Random.Range(20, 40));
		}

		if (where6ship == 2) {
			Instantiate (Ship6Prefab, new Vector3(0, 0, dstop - 5), Quaternion.Euler(0, 0, 0));
			Invoke ("CreateShip6", Random.Range(20, 40));
		}

		if (where6ship == 3) {
			Instantiate (Ship6Prefab, new Vector3(lstop - 5, 0, 0), Quaternion.Euler(0, 0, 0));
			Invoke ("CreateShip6", Random.Range(20, 40));
		}
	}
	
	public virtual void CreateShip7 () {
		if (!sc) return;
		Instantiate (Ship7Prefab, new Vector3(Random.Range(-40,60),-10,ustop+100), Quaternion.Euler(0, 0, 0));
		Invoke ("CreateShip7", Random.Range(15,20));
	}
	
	public virtual void CreateShip8 () {
		if (!sc) return;
		Instantiate (Ship8Prefab, new Vector3(-137.3128f,-8.031096f,8.743711f), Quaternion.Euler(270,0, 0));
	}
	
	/// <summary>
	/// Last step of the ending chain; credits are written to PlayerPrefs before LoadLevel unloads
	/// the player object.
	/// </summary>
	public virtual void Load2Level () {
		Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
		PlayerPrefs.SetInt("CREDITS", player.credits);
		PlayerPrefs.SetInt("LOCATION", 6);
		PlayerPrefs.SetInt("COMPLETE63",1);
		PlayerPrefs.Save();
		Application.LoadLevel(2);
	}
	
	public virtual void EndShipCreating () {
		sc = false;
		CancelInvoke("CreateShip2");
		CancelInvoke("CreateShip3");
		CancelInvoke("CreateShip4");
		CancelInvoke("CreateShip5");		
		CancelInvoke("CreateShip6");
		CancelInvoke("CreateShip7");
		CancelInvoke("CreateShip8");
		// Ten seconds pass with no new spawns before the player's Ending is called.
		Invoke("EndShipCreating2", 10);
	}
	
	public virtual void EndShipCreating2 () {
		Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
		player.Ending();
		Invoke("Load2Level", 1.5f);
	}
}
