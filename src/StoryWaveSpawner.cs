/*
 * Runs a short opening wave and then a caption sequence. Start measures the play area from the
 * main camera, starts three spawn loops and ends them at 50 s. After that, EndShipCreating either
 * skips ahead, if COMPLETE50 is already saved, or steps textcnt through four captions that OnGUI
 * draws. When textcnt reaches 5, OnGUI triggers the player's ending, and 1.5 s later Load2Level
 * saves credits, location and COMPLETE50 and loads scene 2.
 */
using UnityEngine;
public class StoryWaveSpawner : MonoBehaviour {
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
	/// Cleared by EndShipCreating. Each spawn method then returns without spawning or re-arming.
	/// </summary>
	bool sc;
	int where6ship ;

	public StoryWaveSpawner () {
		sc = true;
	}

	public virtual void Start () {
		// The depth is the camera height, so these points lie on the y = 0 plane when the camera
		// looks straight down. The x bounds are 5 units inside the screen edges, and the z bounds
		// 5 units beyond top and bottom.
		lstop = Camera.main.ViewportToWorldPoint ( new Vector3 ( 0, 0, Camera.main.transform.position.y ) ).x + 5;
		rstop = Camera.main.ViewportToWorldPoint ( new Vector3 ( 1, 0, Camera.main.transform.position.y ) ).x - 5;
		ustop = Camera.main.ViewportToWorldPoint ( new Vector3 ( 0, 1, Camera.main.transform.position.y ) ).z + 5;
		dstop = Camera.main.ViewportToWorldPoint ( new Vector3 ( 0, 0, Camera.main.transform.position.y ) ).z - 5;
		Invoke ( "EndShipCreating", 50 );
		// This is the float overload, so the delay is any value from 0.5 to 1 s. The integer calls
		// below leave out their maximum, so Random.Range(5, 6) is always 5 and Random.Range(2, 3)
		// always 2.
		Invoke ( "CreateShip2", Random.Range ( 0.5f, 1 ) );
		Invoke ( "CreateShip3", Random.Range ( 5, 6 ) );
		Invoke ( "CreateShip4", Random.Range ( 2, 3 ) );
	}

	public virtual void CreateShip2() {
		if (!sc) return;
		Instantiate ( TopShipPrefab, new Vector3 ( Random.Range ( lstop, rstop ), 0, ustop ), Quaternion.Euler ( 0, 180, 0 ) );
		Invoke ( "CreateShip2", Random.Range ( 0.5f, 1 ) );
	}

	public virtual void CreateShip3() {
		if (!sc) return;
		Instantiate ( TopOffsetShipPrefab, new Vector3 ( Random.Range ( lstop, rstop ), 0, ustop + 5 ), Quaternion.Euler ( 0, 180, 0 ) );
		Invoke ( "CreateShip3", Random.Range ( 5, 6 ) );
	}

	public virtual void CreateShip4() {
		if (!sc) return;
		Instantiate ( CenterShipPrefab, new Vector3 ( 0, 0, ustop + 5 ), Quaternion.Euler ( 0, 0, 0 ) );
		Invoke ( "CreateShip4", Random.Range ( 2, 3 ) );
	}

	public virtual void CreateShip5() {
		if (!sc) return;
		Instantiate ( CenterFastShipPrefab, new Vector3 ( 0, 0, ustop + 5 ), Quaternion.Euler ( 0, 0, 0 ) );
		Invoke ( "CreateShip5", Random.Range ( 8, 15 ) );
	}

	public virtual void CreateShip6() {
		if (!sc) return;
		// Picks one of four sides. Sides 1 and 3 land exactly on the screen edge, and sides 0 and
		// 2 land 10 units past the top or bottom.
		where6ship = Random.Range ( 0, 4 );
		if (where6ship == 0) {
			Instantiate ( SideShipPrefab, new Vector3 ( 0, 0, ustop + 5 ), Quaternion.Euler ( 0, 0, 0 ) );
			// The integer range (20, 21) always returns 20.
			Invoke ( "CreateShip6", Random.Range ( 20, 21 ) );
		}
		if (where6ship == 1) {
			Instantiate ( SideShipPrefab, new Vector3 ( rstop + 5, 0, 0 ), Quaternion.Euler ( 0, 0, 0 ) );
			Invoke ( "CreateShip6", Random.Range ( 20, 21 ) );
		}
		if (where6ship == 2) {
			Instantiate ( SideShipPrefab, new Vector3 ( 0, 0, dstop - 5 ), Quaternion.Euler ( 0, 0, 0 ) );
			Invoke ( "CreateShip6", Random.Range ( 20, 21 ) );
		}
		if (where6ship == 3) {
			Instantiate ( SideShipPrefab, new Vector3 ( lstop - 5, 0, 0 ), Quaternion.Euler ( 0, 0, 0 ) );
			Invoke ( "CreateShip6", Random.Range ( 20, 21 ) );
		}
	}

	public virtual void CreateShip7() {
		if (!sc) return;
		Instantiate ( FarShipPrefab, new Vector3 ( Random.Range ( -40, 60 ), -10, ustop + 100 ), Quaternion.Euler ( 0, 0, 0 ) );
		Invoke ( "CreateShip7", Random.Range ( 15, 16 ) );
	}

	/// <summary>
	/// OnGUI can run several times per frame, so the state 5 branch moves textcnt to 6 before
	/// anything else. That way the ending and the level load are queued only once.
	/// </summary>
	public virtual void OnGUI() {
		// The label covers the full width and stops 100 pixels short of the bottom, with placement
		// left to LabelStyle.
		if (textcnt == 1) GUI.Label ( new Rect ( 0, 0, Screen.width, Screen.height - 100 ), "The third giant gas ball with a dirty color and a silly name...", LabelStyle );
		if (textcnt == 2) GUI.Label ( new Rect ( 0, 0, Screen.width, Screen.height - 100 ), "After Jupiter and Saturn - not impressive.", LabelStyle );
		if (textcnt == 3) GUI.Label ( new Rect ( 0, 0, Screen.width, Screen.height - 100 ), "Another beggar station that will soon be invaded by pirates...", LabelStyle );
		if (textcnt == 4) GUI.Label ( new Rect ( 0, 0, Screen.width, Screen.height - 100 ), "...", LabelStyle );
		if (textcnt == 5) {
			textcnt++;
			Ship1MyScr player = GameObject.Find ( "Ship1My" ).GetComponent<Ship1MyScr> ();
			player.Ending ();
			Invoke ( "Load2Level", 1.5f );
		}
	}

	public virtual void Load2Level() {
		Ship1MyScr player = GameObject.Find ( "Ship1My" ).GetComponent<Ship1MyScr> ();
		// Credits are read from the object named Ship1My when the scene loads, then written with
		// the location and this level's completion key.
		PlayerPrefs.SetInt ( "CREDITS", player.credits );
		PlayerPrefs.SetInt ( "LOCATION", 5 );
		PlayerPrefs.SetInt ( "COMPLETE50", 1 );
		PlayerPrefs.Save ();
		Application.LoadLevel ( 2 );
	}

	/// <summary>
	/// Keeps firing after the ending starts, so textcnt climbs past 6, where no branch in OnGUI
	/// matches.
	/// </summary>
	public virtual void ChangeText() {
		textcnt++;
	}

	public virtual void EndShipCreating() {
		sc = false;
		CancelInvoke ( "CreateShip2" );
		CancelInvoke ( "CreateShip3" );
		CancelInvoke ( "CreateShip4" );
		// GetInt returns 0 for a missing key. On a replay textcnt jumps straight to 5 and the next
		// OnGUI starts the ending. Otherwise the first caption appears at 65 s and the next ones
		// at 72, 79 and 86 s, and the ending comes at 93 s with the load at 94.5 s.
		if (PlayerPrefs.GetInt ( "COMPLETE50" ) == 1) textcnt = 5; else InvokeRepeating ( "ChangeText", 15, 7 );
	}

}
