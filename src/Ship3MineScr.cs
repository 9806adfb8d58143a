/*
 * Makes a mine that homes on the object named Ship1My and tumbles on all three axes, exploding on
 * any contact without touching credits.
 */
using System;
using UnityEngine;

[Serializable]
public class Ship3MineScr : MonoBehaviour
{
	private Transform target;
	private float rx;
	private float ry;
	private float rz;
	private Transform t;
	public Transform boom;

	public virtual void Start()
	{
		target = GameObject.Find("Ship1My").GetComponent<Transform>();
		// Integer Range excludes the upper bound, so each axis spins at 40 to 79 degrees per
		// second.
		rx = UnityEngine.Random.Range(40, 80);
		ry = UnityEngine.Random.Range(40, 80);
		rz = UnityEngine.Random.Range(40, 80);
		t = gameObject.transform;
	}
	public virtual void Update()
	{
		// Covers twice deltaTime of the remaining gap each frame, e.g. a thirtieth at 60 fps, so
		// the mine slows as it nears.
		t.position = Vector3.Lerp(t.position, target.position, Time.deltaTime * 2);
		t.eulerAngles = new Vector3(t.eulerAngles.x + rx * Time.deltaTime, t.eulerAngles.y, t.eulerAngles.z);
		t.eulerAngles = new Vector3(t.eulerAngles.x, t.eulerAngles.y + ry * Time.deltaTime, t.eulerAngles.z);
		t.eulerAngles = new Vector3(t.eulerAngles.x, t.eulerAngles.y, t.eulerAngles.z + rz * Time.deltaTime);
	}
	public virtual void OnCollisionEnter(Collision col)
	{
		Instantiate(boom, t.position, Quaternion.identity);
		Destroy(gameObject);
	}
	public virtual void OnTriggerEnter(Collider col)
	{
		Instantiate(boom, t.position, Quaternion.identity);
		Destroy(gameObject);
	}
}
