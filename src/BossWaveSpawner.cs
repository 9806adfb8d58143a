/*
 * Runs the enemy waves of a boss fight. Start measures the visible play area from the main camera,
 * starts three spawn loops that reschedule themselves, and checks once a second for the object
 * named boss2. When that object is gone, IsBoss hands off to EndShipCreating, which stops
 * spawning. A chain of delayed Invoke calls then plays the player's ending, saves progress to
 * PlayerPrefs and loads scene 2. Every spawn method reads the shared sc flag, so a call that is
 * already queued does nothing once the wave has ended.
 */
using UnityEngine;
public class BossWaveSpawner : MonoBehaviour {
	public Transform TopShipPrefab ;
	public Transform TopOffsetShipPrefab ;
	public Transform CenterShipPrefab ;
	public Transform CenterFastShipPrefab ;
	public Transform SideShipPrefab ;
	public Transform FarShipPrefab ;
	float lstop ;
	float rstop ;
	float ustop ;
	float dstop ;
	int textcnt ;
	public GUIStyle LabelStyle ;
	/// <summary>
	/// Cleared only by EndShipCreating. When it is false, a CreateShip method neither spawns nor
	/// re-arms itself.
	/// </summary>
	bool sc;
	int where6ship ;
	Transform boss ;

	public BossWaveSpawner () {
		sc = true;
	}

	public virtual void Start () {
		// The depth equals the camera's height, so with a camera looking straight down these
		// points lie on the y = 0 plane. The x bounds are set 5 units inside the screen edges,
		// while the z bounds sit 5 units beyond the top and bottom edges so ships appear off
		// screen.
		lstop = Camera.main.ViewportToWorldPoint ( new Vector3 ( 0, 0, Camera.main.transform.position.y ) ).x + 5;
		rstop = Camera.main.ViewportToWorldPoint ( new Vector3 ( 1, 0, Camera.main.transform.position.y ) ).x - 5;
		ustop = Camera.main.ViewportToWorldPoint ( new Vector3 ( 0, 1, Camera.main.transform.position.y ) ).z + 5;
		dstop = Camera.main.ViewportToWorldPoint ( new Vector3 ( 0, 0, Camera.main.transform.position.y ) ).z - 5;
		// boss2 must exist when Start runs, or GetComponent is called on null.
		boss = GameObject.Find ( "boss2" ).GetComponent<Transform> ();
		// Starts at once and repeats every second until IsBoss cancels itself.
		InvokeRepeating ( "IsBoss", 0, 1 );
		// Integer Random.Range leaves out its maximum, so Random.Range(3, 5) gives a first delay
		// of 3 or 4 seconds, and the loop keeps that range each time it re-arms.
		Invoke ( "CreateShip2", Random.Range ( 3, 5 ) );
		Invoke ( "CreateShip3", Random.Range ( 5, 7 ) );
		Invoke ( "CreateShip5", Random.Range ( 7, 10 ) );
	}

	public virtual void CreateShip2() {
		if (!sc) return;
		Instantiate ( TopShipPrefab, new Vector3 ( Random.Range ( lstop, rstop ), 0, ustop ), Quaternion.Euler ( 0, 180, 0 ) );
		Invoke ( "CreateShip2", Random.Range ( 3, 5 ) );
	}

	public virtual void CreateShip3() {
		if (!sc) return;
		Instantiate ( TopOffsetShipPrefab, new Vector3 ( Random.Range ( lstop, rstop ), 0, ustop + 5 ), Quaternion.Euler ( 0, 180, 0 ) );
		Invoke ( "CreateShip3", Random.Range ( 5, 7 ) );
	}

	public virtual void CreateShip4() {
		if (!sc) return;
		Instantiate ( CenterShipPrefab, new Vector3 ( 0, 0, ustop + 5 ), Quaternion.Euler ( 0, 0, 0 ) );
		Invoke ( "CreateShip4", Random.Range ( 1, 20 ) );
	}

	public virtual void CreateShip5() {
		if (!sc) return;
		Instantiate ( CenterFastShipPrefab, new Vector3 ( 0, 0, ustop + 5 ), Quaternion.Euler ( 0, 0, 0 ) );
		Invoke ( "CreateShip5", Random.Range ( 7, 10 ) );
	}

	public virtual void CreateShip6() {
		if (!sc) return;
		// Random.Range(0, 4) yields 0 to 3, so exactly one of the four branches below spawns a
		// ship and re-arms the loop.
		where6ship = Random.Range ( 0, 4 );
		if (where6ship == 0) {
			Instantiate ( SideShipPrefab, new Vector3 ( 0, 0, ustop + 5 ), Quaternion.Euler ( 0, 0, 0 ) );
			Invoke ( "CreateShip6", Random.Range ( 1, 20 ) );
		}
		if (where6ship == 1) {
			Instantiate ( SideShipPrefab, new Vector3 ( rstop + 5, 0, 0 ), Quaternion.Euler ( 0, 0, 0 ) );
			Invoke ( "CreateShip6", Random.Range ( 1, 20 ) );
		}
		if (where6ship == 2) {
			Instantiate ( SideShipPrefab, new Vector3 ( 0, 0, dstop - 5 ), Quaternion.Euler ( 0, 0, 0 ) );
			Invoke ( "CreateShip6", Random.Range ( 1, 20 ) );
		}
		if (where6ship == 3) {
			Instantiate ( SideShipPrefab, new Vector3 ( lstop - 5, 0, 0 ), Quaternion.Euler ( 0, 0, 0 ) );
			Invoke ( "CreateShip6", Random.Range ( 1, 20 ) );
		}

	}

	public virtual void CreateShip7() {
		if (!sc) return;
		Instantiate ( FarShipPrefab, new Vector3 ( Random.Range ( -40, 60 ), -10, ustop + 100 ), Quaternion.Euler ( 0, 0, 0 ) );
		Invoke ( "CreateShip7", Random.Range ( 1, 20 ) );
	}

	public virtual void Load2Level() {
		Ship1MyScr player = GameObject.Find ( "Ship1My" ).GetComponent<Ship1MyScr> ();
		// Reads credits from the object named Ship1My at the moment of loading. Save writes them
		// out along with the location and the completion flag.
		PlayerPrefs.SetInt ( "CREDITS", player.credits );
		PlayerPrefs.SetInt ( "LOCATION", 4 );
		PlayerPrefs.SetInt ( "COMPLETE43", 1 );
		PlayerPrefs.Save ();
		Application.LoadLevel ( 2 );
	}

	public virtual void EndShipCreating() {
		sc = false;
		CancelInvoke ( "CreateShip2" );
		CancelInvoke ( "CreateShip3" );
		CancelInvoke ( "CreateShip5" );
		// After the boss dies: it is noticed within 1 s, this call comes 1 s later, Ending follows
		// 7 s after that, and the scene loads 1.5 s later.
		Invoke ( "EndShipCreating2", 7 );
	}

	public virtual void EndShipCreating2() {
		Ship1MyScr player = GameObject.Find ( "Ship1My" ).GetComponent<Ship1MyScr> ();
		player.Ending ();
		Invoke ( "Load2Level", 1.5f );
	}

	public virtual void IsBoss() {
		// Unity treats a destroyed object as false here. Once that happens, polling stops and
		// spawning ends one second later.
		if (!boss) {
			CancelInvoke ( "IsBoss" );
			Invoke ( "EndShipCreating", 1 );
		}
	}

}
