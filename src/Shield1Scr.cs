/*
 * Shield that grows from scale 0.01 toward 20 and loses 1, 2 or 3 health per dam1, dam2 or dam3
 * hit. Starting from 10, it is destroyed below zero, for example after eleven dam1 hits.
 */
using UnityEngine;

[System.Serializable]
public class Shield1Scr : MonoBehaviour {
	
	public float health = 10;
	
	public virtual void Start () {
		this.transform.localScale = new Vector3(0.01f,0.01f,0.01f);
	}
	
	public virtual void OnCollisionEnter (Collision col) {
		if (col.gameObject.tag=="dam1")	health--;
		if (col.gameObject.tag=="dam2")	health=health-2;
		if (col.gameObject.tag=="dam3")	health=health-3;
		if(health < 0) Destroy(gameObject);
	}
	
	public virtual void Update () {
		this.transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(20,20,20), Time.deltaTime*2);
	}
}
