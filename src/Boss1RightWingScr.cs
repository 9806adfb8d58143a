using System;
using UnityEngine;

/// <summary>
/// Right wing; it uses the same logic as the left wing, but its fields named left* hold the
/// right-side objects.
/// </summary>
[Serializable]
public class Boss1RightWingScr : MonoBehaviour
{
    private Transform leftcorpus;
    private Transform leftgun;
    public Transform boom;
    private int hp;
    private Transform t;
    public Transform boom2;
    private Transform leftlaser;

    public Boss1RightWingScr() {
        // Destroyed after 51 bullet hits, or 17 laser hits, or 11 plasma waves.
        this.hp = 50;
    }

    public virtual void  Start()
    {
        // These are right-side objects, even though the fields keep the left* names.
        leftcorpus = GameObject.Find("rightcorpus").GetComponent<Transform>();
        leftgun = GameObject.Find("rightgun").GetComponent<Transform>();
        leftlaser = GameObject.Find("rlaser").GetComponent<Transform>();
        t = this.transform;
    }

    public virtual void  OnCollisionEnter( Collision col  )
    {

        if (col.gameObject.tag == "mybullet") {
            hp--;
            if (hp < 0) {
                UnityEngine.Object.Instantiate(boom, t.position, Quaternion.identity);
                UnityEngine.Object.Instantiate(boom2, leftcorpus.position, Quaternion.identity);
                UnityEngine.Object.Destroy(this.gameObject);
                UnityEngine.Object.Destroy(leftcorpus.gameObject);
                // The gun may have been destroyed already by its own hp, so it is checked first.
                if (leftgun) UnityEngine.Object.Destroy(leftgun.gameObject);
                UnityEngine.Object.Destroy(leftlaser.gameObject);
            }
        }

        if (col.gameObject.tag == "laser") {
            hp -= 3;
            if (hp < 0) {
                UnityEngine.Object.Instantiate(boom, t.position, Quaternion.identity);
                UnityEngine.Object.Instantiate(boom2, leftcorpus.position, Quaternion.identity);
                UnityEngine.Object.Destroy(this.gameObject);
                UnityEngine.Object.Destroy(leftcorpus.gameObject);
                if (leftgun) UnityEngine.Object.Destroy(leftgun.gameObject);
                UnityEngine.Object.Destroy(leftlaser.gameObject);
            }
        }
    }

    public virtual void  OnTriggerEnter( Collider col  )
    {

        if (col.gameObject.tag == "plasmawave") {
            hp -= 5;
            if (hp < 0) {
                UnityEngine.Object.Instantiate(boom, t.position, Quaternion.identity);
                UnityEngine.Object.Instantiate(boom2, leftcorpus.position, Quaternion.identity);
                UnityEngine.Object.Destroy(this.gameObject);
                UnityEngine.Object.Destroy(leftcorpus.gameObject);
                if (leftgun) UnityEngine.Object.Destroy(leftgun.gameObject);
                UnityEngine.Object.Destroy(leftlaser.gameObject);
            }
        }
    }
}
