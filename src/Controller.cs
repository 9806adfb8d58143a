/*
 * Drives one level from a single counter: ChangeText raises textcnt every 7 seconds, and OnGUI
 * draws the caption for its current value. At 27 two enemy spawn chains run for 60 seconds, then
 * captions resume, and at 34 the player's Ending runs before progress is saved and scene 2 loads.
 * A saved COMPLETE10 flag skips both the opening and the closing captions.
 */
using UnityEngine;

public class Controller : MonoBehaviour
{

	public Transform Ship2Prefab;
	public Transform Ship3Prefab;
	public Transform Ship4Prefab;
	public Transform Ship5Prefab;

	private float lstop;
	private float rstop;
	private float ustop;
	private float dstop;

	/// <summary>
	/// Story step: 1 to 26 and 29 to 33 pick captions, 27 and 34 trigger one-time actions, 22 and
	/// 23 are skipped, and 0 and 28 show nothing.
	/// </summary>
	private int textcnt;

	public GUIStyle labelStyle;

	/// <summary>
	/// Cleared by EndShipCreating so the spawn methods stop rescheduling themselves.
	/// </summary>
	private bool sc = true;

	void Start()
	{
		// With the camera height as viewport depth, these points land on the y = 0 plane for a
		// camera looking straight down. lstop and rstop pull the side edges 5 units inward, and
		// ustop sits 5 units past the top edge, so ships appear off-screen; edges at x = -30 and
		// 30 give spawns between -25 and 25.
		lstop = Camera.main.ViewportToWorldPoint(new Vector3(0,0,Camera.main.transform.position.y)).x+5;
		rstop = Camera.main.ViewportToWorldPoint(new Vector3(1,0,Camera.main.transform.position.y)).x-5;
		ustop = Camera.main.ViewportToWorldPoint(new Vector3(0,1,Camera.main.transform.position.y)).z+5;
		dstop = Camera.main.ViewportToWorldPoint(new Vector3(0,0,Camera.main.transform.position.y)).z-5;

		// A completed level jumps to 27, so the first OnGUI call starts the battle; otherwise the
		// first caption appears after 7 seconds.
		if(PlayerPrefs.GetInt("COMPLETE10") == 1)
			textcnt = 27;
		else
			InvokeRepeating("ChangeText",7,7);
	}



	/// <summary>
	/// Spawns just beyond the top edge at a random x, turned 180 degrees about y. Integer
	/// Random.Range excludes its maximum, so the next spawn comes after 3 or 4 seconds.
	/// </summary>
	void CreateShip2()
	{
		if(!sc) return;
		Instantiate(Ship2Prefab, new Vector3(Random.Range(lstop, rstop), 0, ustop), Quaternion.Euler(0,180,0));
		Invoke("CreateShip2",Random.Range(3, 5));
	}

	/// <summary>
	/// Spawns at x = 0 beyond ustop and reschedules itself after 5 to 8 whole seconds.
	/// </summary>
	void CreateShip4()
	{
		if(!sc) return;
		Instantiate(Ship4Prefab, new Vector3(0, 0, ustop+5), Quaternion.Euler(0,0,0));
		Invoke("CreateShip4",Random.Range(5, 9));
	}



	

	void OnGUI()
	{

		if(textcnt == 1)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "Solar System, 2908", labelStyle);
		if(textcnt == 2)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "Today, sunny...", labelStyle);

		if(textcnt == 3)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "But as always...\nThe sun is rapidly aging... \nIt began to grow 600 years ago", labelStyle);

		if(textcnt == 4)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "Scientists slightly miscalculated... In a few billion years.", labelStyle);

		if(textcnt == 5)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "People moved to the space stations orbiting planets.", labelStyle);

		if(textcnt == 6)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "At close orbits are civilized space cities.", labelStyle);

		if(textcnt == 7)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "On the distant orbits live criminals, pirates, and other rabble.", labelStyle);

		if(textcnt == 8)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "The cities are overpopulated; \nthe level of living is low.", labelStyle);

		if(textcnt == 9)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "Constant attacks by pirates do not make life better.", labelStyle);

		if(textcnt == 10)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "It's time to get out from the solar system.", labelStyle);

		if(textcnt == 11)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "Gliese...", labelStyle);

		if(textcnt == 12)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "Many people have already moved on this planet.", labelStyle);

		if(textcnt == 13)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "I need to get to the artificial wormhole \nleading to the star system where the planet Gliese located. \nIt is on the boundary of the solar system, in the Oort cloud.", labelStyle);

		if(textcnt == 14)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "It is a pity, however, that my ship is not equipped to warp travel.", labelStyle);

		if(textcnt == 15)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "But this equipment can be found in the warehouses of the space cities...", labelStyle);

		if(textcnt == 16)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "Unfortunately, I don’t have enough money. I almost broke.", labelStyle);

		if(textcnt == 17)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "I can get the money...", labelStyle);

		if(textcnt == 18)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "As a former military man, I have the right to shoot down the pirate ships.", labelStyle);

		if(textcnt == 19)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "Moreover, I get paid for doing this. \nI have contracts with every owner of the space stations.", labelStyle);

		if(textcnt == 20)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "Or should I go to the pirates?", labelStyle);

		if(textcnt == 21)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "They promise good money to everyone who join to them and will work for them, \nkilling civilians and looting their cities.", labelStyle);

		// The checks run in order within one call, so 22 becomes 23, then 24, and caption 24 is
		// drawn at once for the whole next 7-second step.
		if(textcnt == 22)
			textcnt++;

		if(textcnt == 23)
			textcnt++;

		if(textcnt == 24)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "But the pirates’ money, in most cases, is only in words. \nI am afraid to work with them.", labelStyle);

		if(textcnt == 25)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "Approaching the far orbit...", labelStyle);

		if(textcnt == 26)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "Here they are...", labelStyle);

		// Moves to 28, which has no caption, and stops ChangeText, so the counter stays there
		// until EndShipCreating runs 60 seconds later.
		if(textcnt == 27)
		{
			textcnt++;
			StartShipCreating();
			CancelInvoke("ChangeText");
			Invoke("EndShipCreating",60);

			
		}


		if(textcnt == 29)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "Here it is, the cradle of humanity...", labelStyle);
		
		if(textcnt == 30)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "Earth was dead many years ago. \nGlobal warming has not left her a single sign of life...", labelStyle);
		
		if(textcnt == 31)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "Now it looks more like Venus.", labelStyle);
		
		if(textcnt == 32)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "No wonder that they were called sisters with earth.", labelStyle);
		
		if(textcnt == 33)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "Now they are not just sisters; \nthey are twins.", labelStyle);

		// Runs only once because textcnt moves past 34 at once, though OnGUI runs several times a
		// frame.
		if(textcnt == 34)
		{
			textcnt++;
			Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
			player.Ending();
			
			// Further ChangeText steps past 35 match no caption.
			Invoke("Load2Level",1.5f);
		}

	}

	/// <summary>
	/// Saves credits, LOCATION 1 and the COMPLETE10 flag that makes later runs skip the captions,
	/// then loads build index 2.
	/// </summary>
	void Load2Level()
	{
		Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();

		PlayerPrefs.SetInt("CREDITS", player.credits);
		PlayerPrefs.SetInt("LOCATION", 1);
		PlayerPrefs.SetInt("COMPLETE10", 1);
		PlayerPrefs.Save();
		Application.LoadLevel(2);
	}

	void ChangeText()
	{
		textcnt++;
	}

	void StartShipCreating()
	{
		Invoke("CreateShip2",Random.Range(3, 5));
		Invoke("CreateShip4",Random.Range(5, 9));
	}

	/// <summary>
	/// Stops both chains. On a completed level it jumps to 34 for the ending; otherwise ChangeText
	/// restarts and reaches 34 after six 7-second steps through captions 29 to 33.
	/// </summary>
	void EndShipCreating()
	{
		sc = false;
		CancelInvoke("CreateShip2");
		CancelInvoke("CreateShip4");


		if(PlayerPrefs.GetInt("COMPLETE10") == 1)
			textcnt = 34;
		else
			InvokeRepeating("ChangeText",7,7);
	}
}
