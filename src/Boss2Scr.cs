/*
 * Moves the second boss: it orbits the world origin at 55°/s while spinning in place at 95°/s, and
 * pulls back at 10 units/s whenever it is beyond 65 units.
 */
using System;
using UnityEngine;

[Serializable]
public class Boss2Scr : MonoBehaviour
{
    private Transform t;
    public Transform boom;

    public virtual void  Start()
    {
        t = this.transform;
    }

    public virtual void  Update()
    {
        t.RotateAround(Vector3.zero, Vector3.up, 55 * Time.deltaTime);
        t.RotateAround(t.position, Vector3.up, 95 * Time.deltaTime);
        if (Vector3.Distance(t.position, Vector3.zero) > 65) t.position += (Vector3.zero - t.position).normalized * Time.deltaTime * 10;
    }
}
