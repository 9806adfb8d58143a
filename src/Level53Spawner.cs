/*
 * Runs a timed wave. From Start, CreateShip2 and CreateShip5 form self-rescheduling Invoke chains
 * that spawn ships just past the top of the screen, while a 100-second timer ends the wave.
 * EndShipCreating clears the sc flag and cancels pending spawns. Ten seconds later,
 * EndShipCreating2 plays the player's ending, and 1.5 seconds after that Load2Level saves progress
 * and loads scene 2. Both of those last steps find the player through an active object named
 * Ship1My that carries Ship1MyScr.
 */
using UnityEngine;

[System.Serializable]
public class Level53Spawner : MonoBehaviour {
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
		Invoke("EndShipCreating",100);
		// The float overload gives a delay anywhere from 0.5 to 1 second, while Random.Range(1,2)
		// on ints always returns 1, so ShipPrefab5 appears once a second.
		Invoke("CreateShip2", Random.Range(0.5F,1));
		Invoke("CreateShip5", Random.Range(1,2));
	}
	
	public virtual void  CreateShip2 (){
		if (!sc) return;
		Instantiate(ShipPrefab2,new Vector3(Random.Range(lstop,rstop),0,ustop),Quaternion.Euler(0,180,0));
		Invoke("CreateShip2", Random.Range(0.5F,1));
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
		Invoke("CreateShip7", Random.Range(35,40));
	}
	public virtual void  CreateShip8 (){
		if (!sc) return;
		Instantiate(ShipPrefab8,new Vector3(-137.3128f,-8.031096f,8.743711f),Quaternion.Euler(90*3,0,0));
	}
	
	public virtual void Load2Level (){
		Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
		PlayerPrefs.SetInt("CREDITS",player.credits);
		PlayerPrefs.SetInt("LOCATION",5);
		PlayerPrefs.SetInt("COMPLETE53",1);
		// Save writes the keys to disk before LoadLevel replaces the scene; CREDITS carries the
		// player's credits over, and COMPLETE53 marks this level as done.
		PlayerPrefs.Save();
		Application.LoadLevel(2);
	}
	
	public virtual void  EndShipCreating (){
		// With sc false, any CreateShip call that still runs returns without spawning or queueing
		// another call, and the CancelInvoke calls drop those already queued.
		sc=false;
		CancelInvoke("CreateShip2");
		CancelInvoke("CreateShip3");
		CancelInvoke("CreateShip4");
		CancelInvoke("CreateShip5");
		CancelInvoke("CreateShip6");
		CancelInvoke("CreateShip7");
		CancelInvoke("CreateShip8");
		// Timeline from level start: spawning stops at 100 s, the player's ending starts at 110 s,
		// and the save and scene load follow at 111.5 s.
		Invoke("EndShipCreating2",10);
	}
	public virtual void  EndShipCreating2 (){
		Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
		player.Ending();
		Invoke("Load2Level",1.5F);
	}
}
