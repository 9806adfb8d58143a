/*
 * Destroys its GameObject killtime seconds after Start.
 */
using UnityEngine;

public class DestScr : MonoBehaviour
{
    public float killtime;
	
	void Start()
	{
		Invoke("Dest", killtime);
	}

	void Dest()
    {
		Destroy(this.gameObject);
	}
}
