/*
 * Spawns background ship traffic near the camera's visible edges for as long as the component
 * lives. Start turns viewport corners into world-space bounds. It then launches five
 * self-rescheduling timer chains through Unity's string-based Invoke, one for each prefab from 2
 * to 6. Each CreateShip method spawns one ship and queues its own next call 10 to 29 seconds
 * later. The shared sc flag gates every spawn, and nothing in this class clears it, so the chains
 * keep running.
 */
using UnityEngine;

[System.Serializable]
public class AmbientShipSpawner : MonoBehaviour {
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
		// ViewportToWorldPoint takes the distance from the camera as z, so passing the camera's
		// height puts the point on the y=0 plane when the camera looks straight down. The x bounds
		// are pulled 5 units inside the screen, while the z bounds are pushed 5 units beyond the
		// top and bottom.
		lstop = Camera.main.ViewportToWorldPoint(new Vector3 (0, 0,Camera.main.transform.position.y)).x+5;
		rstop = Camera.main.ViewportToWorldPoint(new Vector3 (1, 0,Camera.main.transform.position.y)).x-5;
		ustop = Camera.main.ViewportToWorldPoint(new Vector3 (0, 1,Camera.main.transform.position.y)).z+5;
		dstop = Camera.main.ViewportToWorldPoint(new Vector3 (0, 0,Camera.main.transform.position.y)).z-5;
		// Invoke looks these names up as strings, so renaming a CreateShip method silently stops
		// its chain. The int overload of Random.Range gives whole seconds from 10 to 29.
		Invoke("CreateShip2", Random.Range(10,30));
		Invoke("CreateShip3", Random.Range(10,30));
		Invoke("CreateShip4", Random.Range(10,30));
		Invoke("CreateShip5", Random.Range(10,30));
		Invoke("CreateShip6", Random.Range(10,30));
	}
	
	public virtual void  CreateShip2 (){
		if (!sc) return;
		// Euler(0,180,0) gives the prefab a half turn about Y, unlike the unrotated ships spawned
		// at ustop+5.
		Instantiate(ShipPrefab2,new Vector3(Random.Range(lstop,rstop),0,ustop),Quaternion.Euler(0,180,0));
		Invoke("CreateShip2", Random.Range(10,30));
	}
	public virtual void  CreateShip3 (){
		if (!sc) return;
		Instantiate(ShipPrefab3,new Vector3(Random.Range(lstop,rstop),0,ustop+5),Quaternion.Euler(0,180,0));
		Invoke("CreateShip3", Random.Range(10,30));
	}
	public virtual void  CreateShip4 (){
		if (!sc) return;
		Instantiate(ShipPrefab4,new Vector3(0,0,ustop+5),Quaternion.Euler(0,0,0));
		Invoke("CreateShip4", Random.Range(10,30));
	}
	public virtual void  CreateShip5 (){
		if (!sc) return;
		Instantiate(ShipPrefab5,new Vector3(0,0,ustop+5),Quaternion.Euler(0,0,0));
		Invoke("CreateShip5", Random.Range(10,30));
	}
	public virtual void  CreateShip6 (){
		if (!sc) return;
		// The integer Random.Range excludes its upper bound, so the result is 0, 1, 2 or 3: one
		// edge each.
		where6ship=Random.Range(0,4);
		if (where6ship==0){
			Instantiate(ShipPrefab6,new Vector3(0,0,ustop+5),Quaternion.Euler(0,0,0));
		Invoke("CreateShip6", Random.Range(10,30));}
		if (where6ship==1){
			// Adding 5 to rstop undoes its inset, so this ship starts exactly on the right screen
			// edge; lstop-5 below does the same for the left edge.
			Instantiate(ShipPrefab6,new Vector3(rstop+5,0,0),Quaternion.Euler(0,0,0));
		Invoke("CreateShip6", Random.Range(10,30));}
		if (where6ship==2){
			Instantiate(ShipPrefab6,new Vector3(0,0,dstop-5),Quaternion.Euler(0,0,0));
		Invoke("CreateShip6", Random.Range(10,30));}
		if (where6ship==3){
			Instantiate(ShipPrefab6,new Vector3(lstop-5,0,0),Quaternion.Euler(0,0,0));
		Invoke("CreateShip6", Random.Range(10,30));}
	}
	public virtual void  CreateShip7 (){
		if (!sc) return;
		Instantiate(ShipPrefab7,new Vector3(Random.Range(-40,60),-10,ustop+100),Quaternion.Euler(0,0,0));
		Invoke("CreateShip7", Random.Range(10,30));
	}
	public virtual void  CreateShip8 (){
		if (!sc) return;
		// This method does not queue another call, so each call spawns exactly one ship at this
		// fixed world position.
		Instantiate(ShipPrefab8,new Vector3(-137.3128f,-8.031096f,8.743711f),Quaternion.Euler(90*3,0,0));
	}
}
