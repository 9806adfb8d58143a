/*
 * Turret of the first boss that aims at the player ship every frame, fires three-round bursts and
 * dies after enough hits. InvokeRepeating calls Shot every 5 seconds from 5 s on. BurstShot then
 * chains itself 0.3 s apart until bulcnt passes 2.
 */
using System;
using UnityEngine;

[Serializable]
public class Boss1gunScr : MonoBehaviour
{
    private Transform target;
    private Transform t;
    public Transform bullet;
    private int bulcnt;
    private int hp;
    public Transform boom;

    public Boss1gunScr() {
        // Dies on the 21st bullet hit, the 7th laser hit (20 − 21 = −1) or the 5th plasmawave hit
        // (20 − 25 = −5).
        this.hp = 20;
    }

    public virtual void  Start()
    {
        target = GameObject.Find("Ship1My").GetComponent<Transform>();
        t = this.transform;
        InvokeRepeating("Shot", 5, 5);
    }

    public virtual void  Update()
    {
        t.LookAt(target);
    }

    public virtual void  Shot()
    {
        // Shot only starts the burst 0.3 s later; BurstShot counts the shots in the burst.
        Invoke("BurstShot", 0.3f);
    }

    public virtual void  BurstShot()
    {
        UnityEngine.Object.Instantiate(bullet, t.position, t.rotation);
        bulcnt++;
        // Trace: bulcnt goes 1, 2, 3 across three shots at 5.3, 5.6 and 5.9 s; at 3 it resets to 0
        // for the next burst and no further BurstShot is scheduled.
        if (bulcnt > 2) {
            bulcnt = 0;
            CancelInvoke("BurstShot");
        } else Invoke("BurstShot", 0.3f);
    }

    public virtual void  OnCollisionEnter( Collision col  )
    {

        if (col.gameObject.tag == "mybullet") {
            hp--;
            if (hp < 0) {
                UnityEngine.Object.Instantiate(boom, t.position, Quaternion.identity);
                UnityEngine.Object.Destroy(this.gameObject);
            }
        }

        if (col.gameObject.tag == "laser") {
            hp -= 3;
            if (hp < 0) {
                UnityEngine.Object.Instantiate(boom, t.position, Quaternion.identity);
                UnityEngine.Object.Destroy(this.gameObject);
            }
        }
    }

    public virtual void  OnTriggerEnter( Collider col  )
    {

        if (col.gameObject.tag == "plasmawave") {
            hp -= 5;
            if (hp < 0) {
                UnityEngine.Object.Instantiate(boom, t.position, Quaternion.identity);
                UnityEngine.Object.Destroy(this.gameObject);
            }
        }
    }
}
