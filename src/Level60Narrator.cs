/*
 * Drives a level that spawns ships for 60 seconds and then shows a sequence of narration lines
 * before ending. Start queues CreateShip3 and CreateShip7 as self-rescheduling Invoke chains and
 * schedules EndShipCreating, which stops them and starts a repeating ChangeText timer. The textcnt
 * counter is the shared state: ChangeText advances it, and OnGUI picks the label to draw from it.
 * Once it reaches 15, OnGUI triggers the player's ending and Load2Level, which saves progress and
 * loads scene 2. If COMPLETE60 is already saved, the narration is skipped and the ending follows
 * at once.
 */
using UnityEngine;

[System.Serializable]
public class Level60Narrator : MonoBehaviour {
	public Transform ShipPrefab2;
	public Transform ShipPrefab3;
	public Transform ShipPrefab4;
	public Transform ShipPrefab5;
	public Transform ShipPrefab6;
	public Transform ShipPrefab7;
	
	private float lstop;
	private float rstop;
	private float ustop;
	private float dstop;
	private int textcnt=0;	
	public GUIStyle GuiStyle;
	private bool sc=true;
	private int where6ship;
	
	
	public virtual void  Start (){
		lstop = Camera.main.ViewportToWorldPoint(new Vector3 (0, 0,Camera.main.transform.position.y)).x+5;
		rstop = Camera.main.ViewportToWorldPoint(new Vector3 (1, 0,Camera.main.transform.position.y)).x-5;
		ustop = Camera.main.ViewportToWorldPoint(new Vector3 (0, 1,Camera.main.transform.position.y)).z+5;
		dstop = Camera.main.ViewportToWorldPoint(new Vector3 (0, 0,Camera.main.transform.position.y)).z-5;
		Invoke("EndShipCreating",60);
		// Integer Random.Range excludes its upper bound, so Random.Range(5,6) is always 5 and
		// Random.Range(15,16) is always 15, giving fixed intervals of 5 and 15 seconds.
		Invoke("CreateShip3", Random.Range(5,6));
		Invoke("CreateShip7", Random.Range(15,16));
	}
	
	public virtual void  CreateShip2 (){
		if (!sc) return;
		Instantiate(ShipPrefab2,new Vector3(Random.Range(lstop,rstop),0,ustop),Quaternion.Euler(0,180,0));
		Invoke("CreateShip2", Random.Range(0.5F,1));
	}
	public virtual void  CreateShip3 (){
		if (!sc) return;
		Instantiate(ShipPrefab3,new Vector3(Random.Range(lstop,rstop),0,ustop+5),Quaternion.Euler(0,180,0));
		Invoke("CreateShip3", Random.Range(5,6));
	}
	public virtual void  CreateShip4 (){
		if (!sc) return;
		Instantiate(ShipPrefab4,new Vector3(0,0,ustop+5),Quaternion.Euler(0,0,0));
		Invoke("CreateShip4", Random.Range(2,3));
	}
	public virtual void  CreateShip5 (){
		if (!sc) return;
		Instantiate(ShipPrefab5,new Vector3(0,0,ustop+5),Quaternion.Euler(0,0,0));
		Invoke("CreateShip5", Random.Range(8,15));
	}
	public virtual void  CreateShip6 (){
		if (!sc) return;
		where6ship=Random.Range(0,3);
		if (where6ship==0){
			Instantiate(ShipPrefab6,new Vector3(0,0,ustop+5),Quaternion.Euler(0,0,0));
		Invoke("CreateShip6", Random.Range(20,21));}
		if (where6ship==1){
			Instantiate(ShipPrefab6,new Vector3(rstop+5,0,0),Quaternion.Euler(0,0,0));
		Invoke("CreateShip6", Random.Range(20,21));}
		if (where6ship==2){
			Instantiate(ShipPrefab6,new Vector3(0,0,dstop-5),Quaternion.Euler(0,0,0));
		Invoke("CreateShip6", Random.Range(20,21));}
		if (where6ship==3){
			Instantiate(ShipPrefab6,new Vector3(lstop-5,0,0),Quaternion.Euler(0,0,0));
		Invoke("CreateShip6", Random.Range(20,21));}
	}
	public virtual void  CreateShip7 (){
		if (!sc) return;
		Instantiate(ShipPrefab7,new Vector3(Random.Range(-40,60),-10,ustop+100),Quaternion.Euler(0,0,0));
		Invoke("CreateShip7", Random.Range(15,16));
	}
	
	/// <summary>
	/// Unity may call OnGUI several times per frame, so each call redraws the label chosen by
	/// textcnt; 0 and values past 15 draw nothing.
	/// </summary>
	public virtual void  OnGUI (){
		
		if (textcnt==1) GUI.Label(new Rect(0,0,Screen.width,Screen.height-100),"Neptune...",GuiStyle);
		if (textcnt==2) GUI.Label(new Rect(0,0,Screen.width,Screen.height-100),"Beautiful and captures the imagination world.",GuiStyle);
		if (textcnt==3) GUI.Label(new Rect(0,0,Screen.width,Screen.height-100),"White clouds float in the atmosphere...",GuiStyle);
		if (textcnt==4) GUI.Label(new Rect(0,0,Screen.width,Screen.height-100),"And the blue is nothing else than a vast ocean...",GuiStyle);
		if (textcnt==5) GUI.Label(new Rect(0,0,Screen.width,Screen.height-100),"Well, yes... And about Venus, where we thought \nthere was a rain-forest under the thick atmosphere )",GuiStyle);
		if (textcnt==6) GUI.Label(new Rect(0,0,Screen.width,Screen.height-100),"The station has an average shitty degree...",GuiStyle);
		if (textcnt==7) GUI.Label(new Rect(0,0,Screen.width,Screen.height-100),"There are many pirates. This is bad \n(for residents of the station)",GuiStyle);
		if (textcnt==8) textcnt=textcnt+1;
		if (textcnt==9) GUI.Label(new Rect(0,0,Screen.width,Screen.height-100),"Generally, the view of the planet makes me feel relaxed.",GuiStyle);
		if (textcnt==10) GUI.Label(new Rect(0,0,Screen.width,Screen.height-100),"I can live here, \non the boundary of the solar system.",GuiStyle);
		if (textcnt==11) GUI.Label(new Rect(0,0,Screen.width,Screen.height-100),"The sun does not torment this world — too much distance. \nBut a peaceful man can`t be happy here.",GuiStyle);
		if (textcnt==12) GUI.Label(new Rect(0,0,Screen.width,Screen.height-100),"Gliese, I need to go to Gliese...",GuiStyle);
		if (textcnt==13) GUI.Label(new Rect(0,0,Screen.width,Screen.height-100),"It remains only through the Kuiper belt and reaching \nthe border of the Oort cloud.",GuiStyle);
		if (textcnt==14) GUI.Label(new Rect(0,0,Screen.width,Screen.height-100),"There are warp-gates leading to a better life, I hope...",GuiStyle);
		if (textcnt==15){
			// Raising textcnt to 16 before anything else lets this branch run only once, even
			// though OnGUI fires repeatedly, so Ending and Load2Level are not queued a second
			// time.
			textcnt=textcnt+1;
			Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
			player.Ending();
			Invoke("Load2Level",1.5F);
		}
	}
	
	public virtual void  Load2Level (){
		Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
		PlayerPrefs.SetInt("CREDITS",player.credits);
		// These keys are set before Save commits them, and LoadLevel then replaces the scene.
		// COMPLETE60 is the flag that EndShipCreating reads on a later run to skip the narration.
		PlayerPrefs.SetInt("LOCATION",6);
		PlayerPrefs.SetInt("COMPLETE60",1);
		PlayerPrefs.Save();
		Application.LoadLevel(2);
	}
	
	public virtual void  ChangeText (){
		// Called by InvokeRepeating. It keeps firing after the ending, but any textcnt past 15
		// matches no branch in OnGUI, so nothing more is drawn or triggered.
		textcnt=textcnt+1;
	}
	
	public virtual void  EndShipCreating (){
		sc=false;
		CancelInvoke("CreateShip3");
		// Only the two chains that Start launched are queued, so only they need cancelling.
		CancelInvoke("CreateShip7");
		
		// A saved COMPLETE60 of 1 sends OnGUI straight to its ending branch on its next call.
		// Otherwise ChangeText first runs 15 seconds later and then every 7 seconds, so the first
		// narration line appears about 75 seconds into the level.
		if (PlayerPrefs.GetInt("COMPLETE60")==1){
			textcnt=15;
		}
		else InvokeRepeating("ChangeText",15,7);
	}
}
