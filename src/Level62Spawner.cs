/*
 * Runs a 150-second wave whose traffic comes from two self-rescheduling Invoke chains, CreateShip2
 * and CreateShip7, plus three one-off CreateShip8 calls. When the timer fires, EndShipCreating
 * clears the sc flag and cancels pending spawns. Fifteen seconds later, EndShipCreating2 plays the
 * player's ending through the Ship1My object. About 1.5 seconds after that, Load2Level saves
 * credits and completion flags and loads scene 2.
 */
using UnityEngine;

[System.Serializable]
public class Level62Spawner : MonoBehaviour {
	public Transform ShipPrefab2;
	public Transform ShipPrefab3;
	public Transform ShipPrefab4;
	public Transform ShipPrefab5;
	public Transform ShipPrefab6;
	public Transform ShipPrefab7;
	public Transform ShipPrefab8;
	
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
		Invoke("EndShipCreating",150);
		// Int Random.Range gives 3, 4 or 5 seconds between ShipPrefab2 spawns, and 15 to 19
		// seconds between ShipPrefab7 spawns.
		Invoke("CreateShip2", Random.Range(3,6));
		Invoke("CreateShip7", Random.Range(15,20));
		// CreateShip8 does not queue another call, so each of these three Invokes spawns exactly
		// one ShipPrefab8. All three land before the 150-second stop.
		Invoke("CreateShip8", 20);
		Invoke("CreateShip8", 80);
		Invoke("CreateShip8", 120);
	}
	
	public virtual void  CreateShip2 (){
		if (!sc) return;
		Instantiate(ShipPrefab2,new Vector3(Random.Range(lstop,rstop),0,ustop),Quaternion.Euler(0,180,0));
		Invoke("CreateShip2", Random.Range(3,6));
	}
	public virtual void  CreateShip3 (){
		if (!sc) return;
		Instantiate(ShipPrefab3,new Vector3(Random.Range(lstop,rstop),0,ustop+5),Quaternion.Euler(0,180,0));
		Invoke("CreateShip3", Random.Range(10,15));
	}
	public virtual void  CreateShip4 (){
		if (!sc) return;
		Instantiate(ShipPrefab4,new Vector3(0,0,ustop+5),Quaternion.Euler(0,0,0));
		Invoke("CreateShip4", Random.Range(7,8));
	}
	public virtual void  CreateShip5 (){
		if (!sc) return;
		Instantiate(ShipPrefab5,new Vector3(0,0,ustop+5),Quaternion.Euler(0,0,0));
		Invoke("CreateShip5", Random.Range(1,2));
	}
	public virtual void  CreateShip6 (){
		if (!sc) return;
		where6ship=Random.Range(0,3);
		if (where6ship==0){
			Instantiate(ShipPrefab6,new Vector3(0,0,ustop+5),Quaternion.Euler(0,0,0));
		Invoke("CreateShip6", Random.Range(20,40));}
		if (where6ship==1){
			Instantiate(ShipPrefab6,new Vector3(rstop+5,0,0),Quaternion.Euler(0,0,0));
		Invoke("CreateShip6", Random.Range(20,40));}
		if (where6ship==2){
			Instantiate(ShipPrefab6,new Vector3(0,0,dstop-5),Quaternion.Euler(0,0,0));
		Invoke("CreateShip6", Random.Range(20,40));}
		if (where6ship==3){
			Instantiate(ShipPrefab6,new Vector3(lstop-5,0,0),Quaternion.Euler(0,0,0));
		Invoke("CreateShip6", Random.Range(20,40));}
	}
	public virtual void  CreateShip7 (){
		if (!sc) return;
		Instantiate(ShipPrefab7,new Vector3(Random.Range(-40,60),-10,ustop+100),Quaternion.Euler(0,0,0));
		Invoke("CreateShip7", Random.Range(15,20));
	}
	public virtual void  CreateShip8 (){
		if (!sc) return;
		// The fixed position and the 270-degree turn about X place every ShipPrefab8 the same way,
		// whatever the camera bounds are.
		Instantiate(ShipPrefab8,new Vector3(-137.3128f,-8.031096f,8.743711f),Quaternion.Euler(90*3,0,0));
	}
	
	public virtual void  Load2Level (){
		Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
		PlayerPrefs.SetInt("CREDITS",player.credits);
		PlayerPrefs.SetInt("LOCATION",6);
		// CREDITS keeps the player's credits, and COMPLETE62 marks this level as done; Save
		// commits the keys before the scene changes.
		PlayerPrefs.SetInt("COMPLETE62",1);
		PlayerPrefs.Save();
		Application.LoadLevel(2);
	}
	
	public virtual void  EndShipCreating (){
		sc=false;
		CancelInvoke("CreateShip2");
		CancelInvoke("CreateShip3");
		CancelInvoke("CreateShip4");
		CancelInvoke("CreateShip5");
		CancelInvoke("CreateShip6");
		CancelInvoke("CreateShip7");
		CancelInvoke("CreateShip8");
		// Timeline from level start: spawning stops at 150 s, the player's ending starts at 165 s,
		// and the scene loads at 166.5 s.
		Invoke("EndShipCreating2",15);
	}
	public virtual void  EndShipCreating2 (){
		// GameObject.Find only sees active objects, so an active object named Ship1My must exist
		// here, or GetComponent is called on null.
		Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
		player.Ending();
		Invoke("Load2Level",1.5F);
	}
}
