using System;
using UnityEngine;

[Serializable]
public class Boss2GunScr : MonoBehaviour
{
    private Transform t;
    private int hp;
    public Transform boom;
    public Transform bullet;
    private Transform target;

    public Boss2GunScr() {
        // Below zero takes 16 bullet hits, 6 laser hits (15 − 18 = −3) or 4 plasmawave hits (15 −
        // 20 = −5).
        this.hp = 15;
    }

    public virtual void  Start()
    {
        t = this.transform;
        target = GameObject.Find("Ship1My").GetComponent<Transform>();

        // The float overload of Random.Range includes both ends, so gaps fall anywhere from 0.5 to
        // 2 seconds.
        Invoke("Shot", UnityEngine.Random.Range(0.5f, 2));
    }

    public virtual void  Update()
    {
        t.LookAt(target);
    }

    public virtual void  OnCollisionEnter( Collision col  )
    {

        if (col.gameObject.tag == "mybullet") {
            hp--;
            if (hp < 0) {
                UnityEngine.Object.Instantiate(boom, t.position, Quaternion.identity);
                // The reward is written straight into the credits field of the Ship1MyScr on the
                // object named Ship1My, so that object must exist at the moment of death.
                Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
                player.credits = player.credits + 5000;
                UnityEngine.Object.Destroy(this.gameObject);
            }
        }

        if (col.gameObject.tag == "laser") {
            hp -= 3;
            if (hp < 0) {
                UnityEngine.Object.Instantiate(boom, t.position, Quaternion.identity);
                Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
                player.credits = player.credits + 5000;
                UnityEngine.Object.Destroy(this.gameObject);
            }
        }

        if (col.gameObject.tag == "I") {
            UnityEngine.Object.Instantiate(boom, t.position, Quaternion.identity);
            Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
            player.credits = player.credits + 5000;
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }

    public virtual void  OnTriggerEnter( Collider col  )
    {

        if (col.gameObject.tag == "plasmawave") {
            hp -= 5;
            if (hp < 0) {
                UnityEngine.Object.Instantiate(boom, t.position, Quaternion.identity);
                Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
                player.credits = player.credits + 5000;
                UnityEngine.Object.Destroy(this.gameObject);
            }
        }
    }

    public virtual void  Shot()
    {
        UnityEngine.Object.Instantiate(bullet, t.position, t.rotation);
        Invoke("Shot", UnityEngine.Random.Range(0.5f, 2));
    }
}
