/*
 * Gives the boss's left wing 50 hit points and, when they fall below zero, blows up the wing
 * together with the hull, gun and laser objects that Start looks up by name. Damage is 1 per
 * mybullet collision, 3 per laser collision and 5 per plasmawave trigger, and all three paths
 * share the same teardown.
 */
using System;
using UnityEngine;

[Serializable]
public class Boss1LeftWingScr : MonoBehaviour
{
    private Transform leftcorpus;
    private Transform leftgun;
    public Transform boom;
    private int hp;
    private Transform t;
    public Transform boom2;
    private Transform leftlaser;

    public Boss1LeftWingScr() {
        // Below zero means 51 bullet hits, 17 laser hits (50 − 51 = −1) or 11 plasmawave hits (50
        // − 55 = −5).
        this.hp = 50;
    }

    public virtual void  Start()
    {
        // Each lookup needs an object of that exact name in the scene; if Find returns null,
        // GetComponent throws and the later references stay unset.
        leftcorpus = GameObject.Find("leftcorpus").GetComponent<Transform>();
        leftgun = GameObject.Find("leftgun").GetComponent<Transform>();
        leftlaser = GameObject.Find("llaser").GetComponent<Transform>();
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
                // The gun can already be gone, since it has its own hit points; Unity's bool test
                // on a destroyed object is false, so this check skips it.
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
