/*
 * Drives the first boss's body: it slides along x toward the player ship each frame and switches
 * three lasers on and off in turn. Start caches the laser particle systems and colliders, disables
 * the colliders, and schedules LaserOn. LaserOn and LaserOff each schedule the other, forming an
 * endless cycle.
 */
using System;
using UnityEngine;

[Serializable]
public class Boss1Scr : MonoBehaviour
{
    private Transform t;
    private ParticleSystem l1ps;
    private ParticleSystem l2ps;
    private ParticleSystem l3ps;
    private Collider l1c;
    private Collider l2c;
    private Collider l3c;
    private Transform target;

    public virtual void  Start()
    {
        t = this.transform;
        l1ps = GameObject.Find("llaser").GetComponent<ParticleSystem>();
        l2ps = GameObject.Find("mlaser").GetComponent<ParticleSystem>();
        l3ps = GameObject.Find("rlaser").GetComponent<ParticleSystem>();
        l1c = GameObject.Find("llaser").GetComponent<Collider>();
        l2c = GameObject.Find("mlaser").GetComponent<Collider>();
        l3c = GameObject.Find("rlaser").GetComponent<Collider>();
        l1c.enabled = false;
        l2c.enabled = false;
        l3c.enabled = false;
        target = GameObject.Find("Ship1My").GetComponent<Transform>();
        // Random.Range with int arguments excludes the maximum, so every delay in this cycle is
        // exactly 5 seconds.
        Invoke("LaserOn", UnityEngine.Random.Range(5, 6));
    }

    public virtual void  Update()
    {
        // Lerp closes 0.4·deltaTime of the remaining gap: at 60 fps about 0.67% per frame, so a
        // 10-unit gap shrinks by about 0.067.
        float newX = Mathf.Lerp(t.position.x, target.position.x, Time.deltaTime * 0.4f);
        t.position = new Vector3(newX, t.position.y, t.position.z);
    }

    public virtual void  LaserOn()
    {
        // These checks keep the cycle running after a wing destroys its laser, since Unity treats
        // destroyed objects as false.
        if (l1ps) l1ps.Play();
        if (l2ps) l2ps.Play();
        if (l3ps) l3ps.Play();
        if (l1c) l1c.enabled = true;
        if (l2c) l2c.enabled = true;
        if (l3c) l3c.enabled = true;
        Invoke("LaserOff", UnityEngine.Random.Range(5, 6));
    }

    public virtual void  LaserOff()
    {
        if (l1ps) l1ps.Stop();
        if (l2ps) l2ps.Stop();
        if (l3ps) l3ps.Stop();
        if (l1c) l1c.enabled = false;
        if (l2c) l2c.enabled = false;
        if (l3c) l3c.enabled = false;
        Invoke("LaserOn", UnityEngine.Random.Range(5, 6));
    }
}
