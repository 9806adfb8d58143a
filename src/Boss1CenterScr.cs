/*
 * Tracks the hit points of the first boss's core and, once a hit pushes them below zero, scatters
 * four explosions around it and destroys its parent object, taking the whole boss with it. Start
 * caches this transform and its parent. The two physics callbacks subtract damage by the tag of
 * what touched the core: 1 for a mybullet collision, 3 for a laser collision, 5 for a plasmawave
 * trigger. Each callback runs the same death block on its own.
 */
using System;
using UnityEngine;

[Serializable]
public class Boss1CenterScr : MonoBehaviour
{
    /// <summary>
    /// Set in Start from the parent transform; destroying its game object removes the whole boss
    /// hierarchy, this component included.
    /// </summary>
    private Transform boss;
    private int hp;
    private Transform t;
    public Transform boom2;

    public Boss1CenterScr() {
        // Death comes at the first hit that takes hp below zero, not at zero: 151 bullet hits, 51
        // laser hits (150 − 153 = −3) or 31 plasmawave hits (150 − 155 = −5).
        this.hp = 150;
    }

    public virtual void  Start()
    {
        boss = this.transform.parent;
        t = this.transform;
    }

    public virtual void  OnCollisionEnter( Collision col  )
    {

        if (col.gameObject.tag == "mybullet") {
            hp--;
            if (hp < 0) {
                // Random.Range with int arguments excludes the upper bound, so each explosion is
                // offset 0 to 9 whole units along x and z only, all on the +x/+z side of the core.
                UnityEngine.Object.Instantiate(boom2, t.position + new Vector3(UnityEngine.Random.Range(0, 10), 0, UnityEngine.Random.Range(0, 10)), Quaternion.identity);
                UnityEngine.Object.Instantiate(boom2, t.position + new Vector3(UnityEngine.Random.Range(0, 10), 0, UnityEngine.Random.Range(0, 10)), Quaternion.identity);
                UnityEngine.Object.Instantiate(boom2, t.position + new Vector3(UnityEngine.Random.Range(0, 10), 0, UnityEngine.Random.Range(0, 10)), Quaternion.identity);
                UnityEngine.Object.Instantiate(boom2, t.position + new Vector3(UnityEngine.Random.Range(0, 10), 0, UnityEngine.Random.Range(0, 10)), Quaternion.identity);
                UnityEngine.Object.Destroy(boss.gameObject);
            }
        }

        if (col.gameObject.tag == "laser") {
            hp -= 3;
            if (hp < 0) {
                UnityEngine.Object.Instantiate(boom2, t.position + new Vector3(UnityEngine.Random.Range(0, 10), 0, UnityEngine.Random.Range(0, 10)), Quaternion.identity);
                UnityEngine.Object.Instantiate(boom2, t.position + new Vector3(UnityEngine.Random.Range(0, 10), 0, UnityEngine.Random.Range(0, 10)), Quaternion.identity);
                UnityEngine.Object.Instantiate(boom2, t.position + new Vector3(UnityEngine.Random.Range(0, 10), 0, UnityEngine.Random.Range(0, 10)), Quaternion.identity);
                UnityEngine.Object.Instantiate(boom2, t.position + new Vector3(UnityEngine.Random.Range(0, 10), 0, UnityEngine.Random.Range(0, 10)), Quaternion.identity);
                UnityEngine.Object.Destroy(boss.gameObject);
            }
        }
    }

    public virtual void  OnTriggerEnter( Collider col  )
    {

        if (col.gameObject.tag == "plasmawave") {
            hp -= 5;
            if (hp < 0) {
                UnityEngine.Object.Instantiate(boom2, t.position + new Vector3(UnityEngine.Random.Range(0, 10), 0, UnityEngine.Random.Range(0, 10)), Quaternion.identity);
                UnityEngine.Object.Instantiate(boom2, t.position + new Vector3(UnityEngine.Random.Range(0, 10), 0, UnityEngine.Random.Range(0, 10)), Quaternion.identity);
                UnityEngine.Object.Instantiate(boom2, t.position + new Vector3(UnityEngine.Random.Range(0, 10), 0, UnityEngine.Random.Range(0, 10)), Quaternion.identity);
                UnityEngine.Object.Instantiate(boom2, t.position + new Vector3(UnityEngine.Random.Range(0, 10), 0, UnityEngine.Random.Range(0, 10)), Quaternion.identity);
                UnityEngine.Object.Destroy(boss.gameObject);
            }
        }
    }
}
