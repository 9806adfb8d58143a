using System;
using UnityEngine;

[Serializable]
public class Boss3GunScr : MonoBehaviour
{
    private Transform t;
    private int hp;
    public Transform boom;
    public Transform bullet;
    private Transform target;
    private Transform shield;

    public Boss3GunScr() {
        this.hp = 15;
    }

    public virtual void  Start()
    {
        t = this.transform;
        target = GameObject.Find("Ship1My").GetComponent<Transform>();
        // The shield is found by name in Start, not assigned in the inspector; the scene needs an
        // object called shield at that point, or GetComponent on null throws.
        shield = GameObject.Find("shield").GetComponent<Transform>();

        // The int overload of Random.Range excludes 9, so the first shot comes after 4 to 8 whole
        // seconds.
        Invoke("Shot", UnityEngine.Random.Range(4, 9));
    }

    public virtual void  Update()
    {
        t.LookAt(target);
    }

    public virtual void  OnCollisionEnter( Collision col  )
    {
        if (shield) return;
        if (col.gameObject.tag == "mybullet") {
            hp--;
            if (hp < 0) {
                UnityEngine.Object.Instantiate(boom, t.position, Quaternion.identity);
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
        if (shield) return;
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
        Invoke("Shot", 0.5f);
    }
}
