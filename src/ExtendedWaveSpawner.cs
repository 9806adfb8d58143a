/*
 * Runs a wave with a fixed length. Start measures the play area from the main camera, schedules
 * EndShipCreating at 150 s, and starts six spawn loops. Each CreateShip method places one prefab
 * and calls itself again after a new random delay. EndShipCreating clears the shared sc flag and
 * cancels every pending spawn. Ten seconds later EndShipCreating2 starts the player's ending, and
 * 1.5 s after that Load2Level saves credits, location and the completion flag and loads scene 2,
 * about 161.5 s after Start.
 */
using UnityEngine;
public class ExtendedWaveSpawner : MonoBehaviour {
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
	/// Shared guard. It is false after EndShipCreating, so a spawn call that still fires returns
	/// without spawning or rescheduling.
	/// </summary>
	bool sc;
	int where6ship ;

	public ExtendedWaveSpawner () {
		sc = true;
	}

	public virtual void Start () {
		// The depth is the camera height, so these points lie on the y = 0 plane when the camera
		// looks straight down. The x bounds are 5 units inside the screen edges, and the z bounds
		// are 5 units outside the top and bottom.
		lstop = Camera.main.ViewportToWorldPoint ( new Vector3 ( 0, 0, Camera.main.transform.position.y ) ).x + 5;
		rstop = Camera.main.ViewportToWorldPoint ( new Vector3 ( 1, 0, Camera.main.transform.position.y ) ).x - 5;
		ustop = Camera.main.ViewportToWorldPoint ( new Vector3 ( 0, 1, Camera.main.transform.position.y ) ).z + 5;
		dstop = Camera.main.ViewportToWorldPoint ( new Vector3 ( 0, 0, Camera.main.transform.position.y ) ).z - 5;
		Invoke ( "EndShipCreating", 150 );
		// This is the float overload, so the delay can be any value from 0.5 to 2 s. The integer
		// calls below leave out their maximum: Random.Range(7, 8) always gives 7.
		Invoke ( "CreateShip2", Random.Range ( 0.5f, 2 ) );
		Invoke ( "CreateShip3", Random.Range ( 10, 15 ) );
		Invoke ( "CreateShip4", Random.Range ( 7, 8 ) );
		Invoke ( "CreateShip5", Random.Range ( 9, 11 ) );
		Invoke ( "CreateShip6", Random.Range ( 20, 40 ) );
		Invoke ( "CreateShip7", Random.Range ( 35, 40 ) );
	}

	public virtual void CreateShip2() {
		if (!sc) return;
		Instantiate ( TopShipPrefab, new Vector3 ( Random.Range ( lstop, rstop ), 0, ustop ), Quaternion.Euler ( 0, 180, 0 ) );
		Invoke ( "CreateShip2", Random.Range ( 0.5f, 2 ) );
	}

	public virtual void CreateShip3() {
		if (!sc) return;
		Instantiate ( TopOffsetShipPrefab, new Vector3 ( Random.Range ( lstop, rstop ), 0, ustop + 5 ), Quaternion.Euler ( 0, 180, 0 ) );
		Invoke ( "CreateShip3", Random.Range ( 10, 15 ) );
	}

	public virtual void CreateShip4() {
		if (!sc) return;
		Instantiate ( CenterShipPrefab, new Vector3 ( 0, 0, ustop + 5 ), Quaternion.Euler ( 0, 0, 0 ) );
		Invoke ( "CreateShip4", Random.Range ( 7, 8 ) );
	}

	public virtual void CreateShip5() {
		if (!sc) return;
		Instantiate ( CenterFastShipPrefab, new Vector3 ( 0, 0, ustop + 5 ), Quaternion.Euler ( 0, 0, 0 ) );
		Invoke ( "CreateShip5", Random.Range ( 9, 11 ) );
	}

	public virtual void CreateShip6() {
		if (!sc) return;
		// A value of 0 to 3 picks a side. Side 1 or 3 puts x exactly on the screen edge, since
		// rstop + 5 and lstop - 5 undo the 5-unit inset. Side 0 or 2 puts z 10 units beyond the
		// top or bottom edge.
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
		// x is an integer from -40 to 59. The ship sits 10 units below the play plane and 100
		// units past the spawn line.
		Instantiate ( FarShipPrefab, new Vector3 ( Random.Range ( -40, 60 ), -10, ustop + 100 ), Quaternion.Euler ( 0, 0, 0 ) );
		Invoke ( "CreateShip7", Random.Range ( 35, 40 ) );
	}

	public virtual void CreateShip8() {
		if (!sc) return;
		// Fixed world position and tilt. This method does not reschedule itself, so each call
		// makes exactly one ship.
		Instantiate ( BossShipPrefab, new Vector3 ( -137.3128f, -8.031096f, 8.743711f ), Quaternion.Euler ( 270, 0, 0 ) );
	}

	public virtual void Load2Level() {
		Ship1MyScr player = GameObject.Find ( "Ship1My" ).GetComponent<Ship1MyScr> ();
		// Credits are read from the object named Ship1My at the moment of loading, so the player
		// object must still exist 11.5 s after the wave ends.
		PlayerPrefs.SetInt ( "CREDITS", player.credits );
		PlayerPrefs.SetInt ( "LOCATION", 5 );
		PlayerPrefs.SetInt ( "COMPLETE52", 1 );
		PlayerPrefs.Save ();
		Application.LoadLevel ( 2 );
	}

	/// <summary>
	/// Clearing sc stops any spawn call that still runs. The CancelInvoke calls remove the ones
	/// already queued, CreateShip8 included.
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
		Invoke ( "EndShipCreating2", 10 );
	}

	public virtual void EndShipCreating2() {
		Ship1MyScr player = GameObject.Find ( "Ship1My" ).GetComponent<Ship1MyScr> ();
		player.Ending ();
		Invoke ( "Load2Level", 1.5f );
	}

}
