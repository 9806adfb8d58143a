/*
 * Runs a long boss wave. Start measures the play area from the main camera and starts six spawn
 * loops, each with slow random delays. It also queues the boss prefab for 50 s and 170 s and the
 * end of spawning for 250 s. Every CreateShip method reads the shared sc flag before placing a
 * prefab, and the first six re-arm themselves afterwards. After spawning ends, EndShipCreating2
 * starts the player's ending at 257 s, and Load2Level saves progress and loads scene 2 at 258.5 s.
 */
using UnityEngine;
public class FinalBossWaveSpawner : MonoBehaviour {
	public Transform TopShipPrefab ;
	public Transform TopOffsetShipPrefab ;
	public Transform CenterShipPrefab ;
	public Transform CenterFastShipPrefab ;
	public Transform SideShipPrefab ;
	public Transform FarShipPrefab ;
	public Transform BossShipPrefab ;
	float lstop ;
	float rstop ;
	float ustop ;
	float dstop ;
	int textcnt ;
	public GUIStyle LabelStyle ;
	/// <summary>
	/// Shared guard. It is false after EndShipCreating, so late calls neither spawn nor re-arm.
	/// </summary>
	bool sc;
	int where6ship ;

	public FinalBossWaveSpawner () {
		sc = true;
	}

	public virtual void Start () {
		// The depth is the camera height, so these points lie on the y = 0 plane when the camera
		// looks straight down. The x bounds sit 5 units inside the screen edges, and the z bounds
		// 5 units beyond the top and bottom.
		lstop = Camera.main.ViewportToWorldPoint ( new Vector3 ( 0, 0, Camera.main.transform.position.y ) ).x + 5;
		rstop = Camera.main.ViewportToWorldPoint ( new Vector3 ( 1, 0, Camera.main.transform.position.y ) ).x - 5;
		ustop = Camera.main.ViewportToWorldPoint ( new Vector3 ( 0, 1, Camera.main.transform.position.y ) ).z + 5;
		dstop = Camera.main.ViewportToWorldPoint ( new Vector3 ( 0, 0, Camera.main.transform.position.y ) ).z - 5;
		Invoke ( "EndShipCreating", 250 );
		// Integer ranges leave out the maximum, so each loop first fires between 20 and 39 s, and
		// then again 20 to 39 s after each spawn.
		Invoke ( "CreateShip2", Random.Range ( 20, 40 ) );
		Invoke ( "CreateShip3", Random.Range ( 20, 40 ) );
		Invoke ( "CreateShip4", Random.Range ( 20, 40 ) );
		Invoke ( "CreateShip5", Random.Range ( 20, 40 ) );
		Invoke ( "CreateShip6", Random.Range ( 20, 40 ) );
		Invoke ( "CreateShip7", Random.Range ( 20, 40 ) );
		// Two separate queued calls of the same method, both before the 250 s end, so the boss
		// ship is placed twice, 120 s apart.
		Invoke ( "CreateShip8", 50 );
		Invoke ( "CreateShip8", 170 );
	}

	public virtual void CreateShip2() {
		if (!sc) return;
		Instantiate ( TopShipPrefab, new Vector3 ( Random.Range ( lstop, rstop ), 0, ustop ), Quaternion.Euler ( 0, 180, 0 ) );
		Invoke ( "CreateShip2", Random.Range ( 20, 40 ) );
	}

	public virtual void CreateShip3() {
		if (!sc) return;
		Instantiate ( TopOffsetShipPrefab, new Vector3 ( Random.Range ( lstop, rstop ), 0, ustop + 5 ), Quaternion.Euler ( 0, 180, 0 ) );
		Invoke ( "CreateShip3", Random.Range ( 20, 40 ) );
	}

	public virtual void CreateShip4() {
		if (!sc) return;
		Instantiate ( CenterShipPrefab, new Vector3 ( 0, 0, ustop + 5 ), Quaternion.Euler ( 0, 0, 0 ) );
		Invoke ( "CreateShip4", Random.Range ( 20, 40 ) );
	}

	public virtual void CreateShip5() {
		if (!sc) return;
		Instantiate ( CenterFastShipPrefab, new Vector3 ( 0, 0, ustop + 5 ), Quaternion.Euler ( 0, 0, 0 ) );
		Invoke ( "CreateShip5", Random.Range ( 20, 40 ) );
	}

	public virtual void CreateShip6() {
		if (!sc) return;
		// One branch runs per call. Sides 1 and 3 land on the exact screen edge because the ±5
		// undoes the inset, and sides 0 and 2 land 10 units past the top or bottom.
		where6ship = Random.Range ( 0, 4 );
		if (where6ship == 0) {
			Instantiate ( SideShipPrefab, new Vector3 ( 0, 0, ustop + 5 ), Quaternion.Euler ( 0, 0, 0 ) );
			Invoke ( "CreateShip6", Random.Range ( 20, 40 ) );
		}
		if (where6ship == 1) {
			Instantiate ( SideShipPrefab, new Vector3 ( rstop + 5, 0, 0 ), Quaternion.Euler ( 0, 0, 0 ) );
			Invoke ( "CreateShip6", Random.Range ( 20, 40 ) );
		}
		if (where6ship == 2) {
			Instantiate ( SideShipPrefab, new Vector3 ( 0, 0, dstop - 5 ), Quaternion.Euler ( 0, 0, 0 ) );
			Invoke ( "CreateShip6", Random.Range ( 20, 40 ) );
		}
		if (where6ship == 3) {
			Instantiate ( SideShipPrefab, new Vector3 ( lstop - 5, 0, 0 ), Quaternion.Euler ( 0, 0, 0 ) );
			Invoke ( "CreateShip6", Random.Range ( 20, 40 ) );
		}
	}

	public virtual void CreateShip7() {
		if (!sc) return;
		// x is an integer from -40 to 59, 10 units below the plane and 100 units beyond the top
		// spawn line.
		Instantiate ( FarShipPrefab, new Vector3 ( Random.Range ( -40, 60 ), -10, ustop + 100 ), Quaternion.Euler ( 0, 0, 0 ) );
		Invoke ( "CreateShip7", Random.Range ( 20, 40 ) );
	}

	public virtual void CreateShip8() {
		if (!sc) return;
		// This method does not re-arm, so each queued call gives one ship at this fixed spot.
		Instantiate ( BossShipPrefab, new Vector3 ( -137.3128f, -8.031096f, 8.743711f ), Quaternion.Euler ( 270, 0, 0 ) );
	}

	public virtual void Load2Level() {
		Ship1MyScr player = GameObject.Find ( "Ship1My" ).GetComponent<Ship1MyScr> ();
		// The player object named Ship1My must still exist here. Its credits are stored along with
		// the location and completion key before the scene change.
		PlayerPrefs.SetInt ( "CREDITS", player.credits );
		PlayerPrefs.SetInt ( "LOCATION", 5 );
		PlayerPrefs.SetInt ( "COMPLETE51", 1 );
		PlayerPrefs.Save ();
		Application.LoadLevel ( 2 );
	}

	/// <summary>
	/// Clearing sc makes any spawn call that still runs return early. CancelInvoke drops the queued
	/// ones, including a boss spawn that has not fired yet.
	/// </summary>
	public virtual void EndShipCreating() {
		sc = false;
		CancelInvoke ( "CreateShip2" );
		CancelInvoke ( "CreateShip3" );
		CancelInvoke ( "CreateShip4" );
		CancelInvoke ( "CreateShip5" );
		CancelInvoke ( "CreateShip6" );
		CancelInvoke ( "CreateShip7" );
		CancelInvoke ( "CreateShip8" );
		Invoke ( "EndShipCreating2", 7 );
	}

	public virtual void EndShipCreating2() {
		Ship1MyScr player = GameObject.Find ( "Ship1My" ).GetComponent<Ship1MyScr> ();
		player.Ending ();
		Invoke ( "Load2Level", 1.5f );
	}

}
