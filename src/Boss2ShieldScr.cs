/*
 * Shield piece with 55 hit points that explodes and removes itself once hits push hp below zero;
 * bullets, lasers and plasmawaves subtract 1, 3 and 5.
 */
using System;
using UnityEngine;

[Serializable]
public class Boss2ShieldScr : MonoBehaviour
{
    private int hp;
    public Transform boom;

    public Boss2ShieldScr() {
        // That takes 56 bullet hits, 19 laser hits (55 − 57 = −2) or 12 plasmawave hits (55 − 60 =
        // −5).
        this.hp = 55;
    }

    public virtual void  OnCollisionEnter( Collision col  )
    {
        if (col.gameObject.tag == "mybullet") {
            hp--;
            if (hp < 0) {
                UnityEngine.Object.Instantiate(boom, this.transform.position, Quaternion.identity);
                UnityEngine.Object.Destroy(this.gameObject);
            }
        }

        if (col.gameObject.tag == "laser") {
            hp -= 3;
            if (hp < 0) {
                UnityEngine.Object.Instantiate(boom, this.transform.position, Quaternion.identity);
                UnityEngine.Object.Destroy(this.gameObject);
            }
        }
    }

    public virtual void  OnTriggerEnter( Collider col  )
    {
        if (col.gameObject.tag == "plasmawave") {
            hp -= 5;
            if (hp < 0) {
                UnityEngine.Object.Instantiate(boom, this.transform.position, Quaternion.identity);
                UnityEngine.Object.Destroy(this.gameObject);
            }
        }
    }
}
