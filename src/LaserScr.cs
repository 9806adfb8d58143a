/*
 * Shrinks the beam's x scale toward zero each frame and destroys the object 0.1 seconds after it
 * starts.
 */
using UnityEngine;

[System.Serializable]
public class LaserScr : MonoBehaviour
{
	Transform t;
	
	public virtual void Start ()
	{
		t = transform;
		Invoke("Dest", 0.1f);
	}
	
	public virtual void Update ()
	{
		Vector3 scale = t.localScale;
		scale.x = Mathf.Lerp(t.localScale.x, 0, Time.deltaTime*15);
		t.localScale = scale;
	}
	
	public virtual void Dest () {
		Destroy(gameObject);
	}
}
