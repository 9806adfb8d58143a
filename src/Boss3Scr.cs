/*
 * Holds still for 10 seconds, then moves along -z at 5 units per second until z reaches 19. Once a
 * second it checks its children, and when none remain it stops checking. Five seconds later it
 * calls the player's Ending, and 1.5 seconds after that it adds 4,000,000 credits, saves LOCATION
 * 6 and COMPLETE61, and loads scene 2.
 */
using UnityEngine;

public class Boss3Scr : MonoBehaviour
{
	private bool ismove;
	private Transform t;

	void Start()
	{
		t = transform;

		Invoke("IsMoveTrue",10);
		InvokeRepeating("Children",0,1);
	}

	void IsMoveTrue()
	{
		ismove = true;
	}

	void Update()
	{
		if(ismove)
		{
			if(t.position.z > 19)t.position -= new Vector3(0, 0, Time.deltaTime*5);
		}
		else
			ismove = false;
	}



	void Children()
	{
		if(t.childCount < 1)
		{
			CancelInvoke("Children");
			Invoke("EndShipCreating2",5);
		}
	}


	void Load2Level()
    {
        Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
        player.credits += 4000000;
        
        PlayerPrefs.SetInt("CREDITS", player.credits);
		PlayerPrefs.SetInt("LOCATION", 6);
        PlayerPrefs.SetInt("COMPLETE61", 1);
        PlayerPrefs.Save();
        Application.LoadLevel(2);
    }

	void EndShipCreating2()
	{
		Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
		player.Ending();
		
		Invoke("Load2Level",1.5f);
	}
}
