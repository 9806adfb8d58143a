/*
 * Spawns enemy ships for a fixed period from five Invoke chains that reschedule themselves. Each
 * chain's next delay is drawn from around cnt, which a once-per-second Cnt call lowers, so spawns
 * come slightly faster over time. At 100 seconds EndShipCreating clears sc and cancels the chains.
 * EndShipCreating2 runs 7 seconds later and starts the player's ending, and Load2Level then saves
 * progress and loads scene 2. Every call goes through Invoke by method name, so renaming a method
 * silently breaks its chain.
 */
using System;
using UnityEngine;
[Serializable]
public class JupiterAcceleratingSpawner : MonoBehaviour
{
    public Transform Ship2Prefab;
    public Transform Ship3Prefab;
    public Transform Ship4Prefab;
    public Transform Ship5Prefab;
    public Transform Ship6Prefab;
    /// <summary>
    /// Spawn bounds in world units, taken from the camera's edges. lstop and rstop sit 5 inside the
    /// left and right edges on x, while ustop and dstop sit 5 beyond the top and bottom edges on z.
    /// </summary>
    private float lstop;
    private float rstop;
    private float ustop;
    private float dstop;
    private int textcnt;
    public GUIStyle DialogueStyle;
    private bool sc = true; // Create Ships
    private int where6ship;
    /// <summary>
    /// Base spawn delay in seconds. Each delay is a random float in [cnt, cnt + 1], which is 10 to
    /// 11 at start and about 9.5 to 10.5 after the 100 Cnt calls made before spawning ends.
    /// </summary>
    private float cnt = 10;
    public void Start()
    {
        // The viewport point's z is the distance from the camera, here the camera's height, and
        // only the x or z of the result is kept.
        lstop = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, Camera.main.transform.position.y)).x + 5;
        rstop = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, Camera.main.transform.position.y)).x - 5;
        ustop = Camera.main.ViewportToWorldPoint(new Vector3(0, 1, Camera.main.transform.position.y)).z + 5;
        dstop = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, Camera.main.transform.position.y)).z - 5;
        Invoke("EndShipCreating", 100);
        // Cnt keeps repeating after spawning ends, because CancelInvoke in EndShipCreating only
        // names the spawn methods.
        InvokeRepeating("Cnt", 0, 1);
        Invoke("CreateShip2", UnityEngine.Random.Range(cnt, cnt + 1));
        Invoke("CreateShip3", UnityEngine.Random.Range(cnt, cnt + 1));
        Invoke("CreateShip4", UnityEngine.Random.Range(cnt, cnt + 1));
        Invoke("CreateShip5", UnityEngine.Random.Range(cnt, cnt + 1));
        Invoke("CreateShip6", UnityEngine.Random.Range(cnt, cnt + 1));
    }
    public void Cnt()
    {
        cnt -= 0.005f;
    }
    public void CreateShip2()
    {
        // sc is checked before rescheduling, so once it is false a call that was already queued
        // spawns nothing and ends its chain.
        if (!sc) return;
        Instantiate(Ship2Prefab, new Vector3(UnityEngine.Random.Range(lstop, rstop), 0, ustop), Quaternion.Euler(0, 180, 0));
        Invoke("CreateShip2", UnityEngine.Random.Range(cnt, cnt + 1));
    }
    public void CreateShip3()
    {
        if (!sc) return;
        Instantiate(Ship3Prefab, new Vector3(UnityEngine.Random.Range(lstop, rstop), 0, ustop + 5), Quaternion.Euler(0, 180, 0));
        Invoke("CreateShip3", UnityEngine.Random.Range(cnt, cnt + 1));
    }
    public void CreateShip4()
    {
        if (!sc) return;
        Instantiate(Ship4Prefab, new Vector3(0, 0, ustop + 5), Quaternion.Euler(0, 0, 0));
        Invoke("CreateShip4", UnityEngine.Random.Range(cnt, cnt + 1));
    }
    public void CreateShip5()
    {
        if (!sc) return;
        Instantiate(Ship5Prefab, new Vector3(0, 0, ustop + 5), Quaternion.Euler(0, 0, 0));
        Invoke("CreateShip5", UnityEngine.Random.Range(cnt, cnt + 1));
    }
    public void CreateShip6()
    {
        if (!sc) return;
        // The int overload of Random.Range excludes its maximum, so this picks 0 to 3 and exactly
        // one branch spawns and reschedules. ustop + 5 and dstop - 5 lie 10 past the top and
        // bottom edges, while rstop + 5 and lstop - 5 land exactly on the right and left edges.
        where6ship = UnityEngine.Random.Range(0, 4);
        if (where6ship == 0)
        {
            Instantiate(Ship6Prefab, new Vector3(0, 0, ustop + 5), Quaternion.Euler(0, 0, 0));
            Invoke("CreateShip6", UnityEngine.Random.Range(cnt, cnt + 1));
        }
        if (where6ship == 1)
        {
            Instantiate(Ship6Prefab, new Vector3(rstop + 5, 0, 0), Quaternion.Euler(0, 0, 0));
            Invoke("CreateShip6", UnityEngine.Random.Range(cnt, cnt + 1));
        }
        if (where6ship == 2)
        {
            Instantiate(Ship6Prefab, new Vector3(0, 0, dstop - 5), Quaternion.Euler(0, 0, 0));
            Invoke("CreateShip6", UnityEngine.Random.Range(cnt, cnt + 1));
        }
        if (where6ship == 3)
        {
            Instantiate(Ship6Prefab, new Vector3(lstop - 5, 0, 0), Quaternion.Euler(0, 0, 0));
            Invoke("CreateShip6", UnityEngine.Random.Range(cnt, cnt + 1));
        }
    }
    public void Load2Level()
    {
        // Needs an object named Ship1My carrying Ship1MyScr; its credits are stored before scene 2
        // replaces this one.
        Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
        PlayerPrefs.SetInt("CREDITS", player.credits);
        PlayerPrefs.SetInt("LOCATION", 3);
        PlayerPrefs.SetInt("COMPLETE31", 1);
        PlayerPrefs.Save();
        Application.LoadLevel(2);
    }
    public void EndShipCreating()
    {
        sc = false;
        CancelInvoke("CreateShip2");
        CancelInvoke("CreateShip3");
        CancelInvoke("CreateShip4");
        CancelInvoke("CreateShip5");
        CancelInvoke("CreateShip6");
        // The whole level lasts about 100 + 7 + 1.5 = 108.5 seconds before Load2Level runs.
        Invoke("EndShipCreating2", 7);
    }
    public void EndShipCreating2()
    {        
        Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
        player.Ending();
        Invoke("Load2Level", 1.5f);
    }
}
