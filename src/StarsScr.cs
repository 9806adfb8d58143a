using UnityEngine;

[System.Serializable]
public class StarsScr : MonoBehaviour
{
	public virtual void Start () 
	{
		// The particles get one second to fill the sky, then they are frozen as a static star
		// field.
		Invoke("Updatee", 1);
		return;
	}
	
	public virtual void Updatee () {
		particleSystem.Pause();
		return;
	}
}
