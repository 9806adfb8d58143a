/*
 * Holds 50 hit points for the right wing; once a hit pushes them below zero it spawns boom at the
 * wing and boom2 at the right hull, then destroys the wing, the hull, the gun if it still exists,
 * and the rlaser object. Bullets, lasers and plasmawaves subtract 1, 3 and 5.
 */
using System;
using UnityEngine;

/// <summary>
/// Right wing; it uses the same logic as the left wing, on the right hull, gun and laser.
/// </summary>
[Serializable]
public class Boss1RightWingScr : MonoBehaviour
{
    private Transform rightcorpus;
    private Transform rightgun;
    public Transform boom;
    private int hp;
    private Transform t;
    public Transform boom2;
    private Transform rightlaser;

    public Boss1RightWingScr() {
        this.hp = 50;
    }

    public virtual void  Start()
    {
        rightcorpus = GameObject.Find("rightcorpus").GetComponent<Transform>();
        rightgun = GameObject.Find("rightgun").GetComponent<Transform>();
        // Boss1Scr also looks up rlaser and checks each laser reference before use, so destroying
        // it here only stops that beam while the laser cycle goes on.
        rightlaser = GameObject.Find("rlaser").GetComponent<Transform>();
        t = this.transform;
    }

    public virtual void  OnCollisionEnter( Collision col  )
    {

        if (col.gameObject.tag == "mybullet") {
            hp--;
            if (hp < 0) {
                UnityEngine.Object.Instantiate(boom, t.position, Quaternion.identity);
                // The boom2 explosion is placed at the hull rather than at the wing, so the two
                // effects appear at separate points.
                UnityEngine.Object.Instantiate(boom2, rightcorpus.position, Quaternion.identity);
                UnityEngine.Object.Destroy(this.gameObject);
                UnityEngine.Object.Destroy(rightcorpus.gameObject);
                // rightgun may already have been destroyed through its own hit points; Unity's
                // overloaded bool then returns false and this Destroy is skipped.
                if (rightgun) UnityEngine.Object.Destroy(rightgun.gameObject);
                UnityEngine.Object.Destroy(rightlaser.gameObject);
            }
        }

        if (col.gameObject.tag == "laser") {
            hp -= 3;
            if (hp < 0) {
                UnityEngine.Object.Instantiate(boom, t.position, Quaternion.identity);
                UnityEngine.Object.Instantiate(boom2, rightcorpus.position, Quaternion.identity);
                UnityEngine.Object.Destroy(this.gameObject);
                UnityEngine.Object.Destroy(rightcorpus.gameObject);
                if (rightgun) UnityEngine.Object.Destroy(rightgun.gameObject);
                UnityEngine.Object.Destroy(rightlaser.gameObject);
            }
        }
    }

    public virtual void  OnTriggerEnter( Collider col  )
    {

        if (col.gameObject.tag == "plasmawave") {
            hp -= 5;
            if (hp < 0) {
                UnityEngine.Object.Instantiate(boom, t.position, Quaternion.identity);
                UnityEngine.Object.Instantiate(boom2, rightcorpus.position, Quaternion.identity);
                UnityEngine.Object.Destroy(this.gameObject);
                UnityEngine.Object.Destroy(rightcorpus.gameObject);
                if (rightgun) UnityEngine.Object.Destroy(rightgun.gameObject);
                UnityEngine.Object.Destroy(rightlaser.gameObject);
            }
        }
    }
}
