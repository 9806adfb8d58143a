/*
 * Core of the second boss, immune while its shield reference points at a live object; once that
 * object is destroyed, Unity's bool test turns false and hits start counting. Dropping hp below
 * zero grants 100000 credits and destroys the parent, removing the whole boss.
 */
using System;
using UnityEngine;

[Serializable]
public class Boss2MainScr : MonoBehaviour
{
    private int hp;
    public Transform boom;
    public Transform shield;

    public Boss2MainScr() {
        // With 5 hp it takes six bullet hits, two laser hits (5 − 6 = −1), or two plasmawave hits,
        // since one plasmawave leaves hp at exactly 0.
        this.hp = 5;
    }

    public virtual void  OnCollisionEnter( Collision col  )
    {
        // The return comes before any tag test, so hits taken while shielded are lost, not stored.
        if (shield) return;
        if (col.gameObject.tag == "mybullet") {
            hp--;
            if (hp < 0) {
                UnityEngine.Object.Instantiate(boom, this.transform.position, Quaternion.identity);
                Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
                player.credits = player.credits + 100000;
                UnityEngine.Object.Destroy(this.transform.parent.gameObject);
            }
        }

        if (col.gameObject.tag == "laser") {
            hp -= 3;
            if (hp < 0) {
                UnityEngine.Object.Instantiate(boom, this.transform.position, Quaternion.identity);
                Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
                player.credits = player.credits + 100000;
                UnityEngine.Object.Destroy(this.transform.parent.gameObject);
            }
        }
    }

    public virtual void  OnTriggerEnter( Collider col  )
    {
        if (shield) return;
        if (col.gameObject.tag == "plasmawave") {
            hp -= 5;
            if (hp < 0) {
                UnityEngine.Object.Instantiate(boom, this.transform.position, Quaternion.identity);
                Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
                player.credits = player.credits + 100000;
                UnityEngine.Object.Destroy(this.transform.parent.gameObject);
            }
        }
    }
}
