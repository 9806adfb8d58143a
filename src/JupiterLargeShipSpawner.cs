/*
 * Spawns a timed stream of small ships along with large ships set far off. Start measures spawn
 * bounds from the camera and starts two Invoke chains that reschedule themselves: Ship2 along the
 * top edge and Ship7 well beyond it. At 100 seconds EndShipCreating clears sc and cancels both
 * chains. EndShipCreating2 starts the player's ending 7 seconds later, and after another 1.5
 * seconds Load2Level saves progress under COMPLETE32 and loads scene 2.
 */
using System;
using UnityEngine;
[Serializable]
public class JupiterLargeShipSpawner : MonoBehaviour
{
    public Transform Ship2Prefab;
    public Transform Ship3Prefab;
    public Transform Ship4Prefab;
    public Transform Ship5Prefab;
    public Transform Ship6Prefab;
    public Transform Ship7Prefab;
    private float lstop;
    private float rstop;
    private float ustop;
    private float dstop;
    private int textcnt;
    public GUIStyle DialogueStyle;
    private bool sc = true; // Create Ships
    private int where6ship;
    private float cnt;
    public void Start()
    {
        // lstop and rstop are 5 inside the camera's left and right edges on x, and ustop and dstop
        // 5 beyond its top and bottom on z. The viewport z is the distance from the camera, taken
        // as its height.
        lstop = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, Camera.main.transform.position.y)).x + 5;
        rstop = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, Camera.main.transform.position.y)).x - 5;
        ustop = Camera.main.ViewportToWorldPoint(new Vector3(0, 1, Camera.main.transform.position.y)).z + 5;
        dstop = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, Camera.main.transform.position.y)).z - 5;
        Invoke("EndShipCreating", 100);
        // The int overload of Random.Range excludes its maximum, so Range(2, 3) always gives 2 and
        // Range(5, 6) always gives 5. Ship2 therefore appears every 2 seconds and Ship7 every 5.
        Invoke("CreateShip2", UnityEngine.Random.Range(2, 3));
        Invoke("CreateShip7", UnityEngine.Random.Range(5, 6));
    }
    public void CreateShip2()
    {
        // sc is tested before rescheduling, so a queued call after the end spawns nothing and
        // stops its chain.
        if (!sc) return;
        Instantiate(Ship2Prefab, new Vector3(UnityEngine.Random.Range(lstop, rstop), 0, ustop), Quaternion.Euler(0, 180, 0));
        Invoke("CreateShip2", UnityEngine.Random.Range(2, 3));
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
    public void CreateShip7()
    {
        if (!sc) return;
        // The x is a whole number from -40 to 59 regardless of the camera width, y is 10 below the
        // Ship2 spawns at 0, and z is 100 past ustop.
        Instantiate(Ship7Prefab, new Vector3(UnityEngine.Random.Range(-40,60), -10, ustop + 100), Quaternion.Euler(0, 0, 0));
        Invoke("CreateShip7", UnityEngine.Random.Range(5, 6));
    }
    public void Load2Level()
    {
        // Needs an object named Ship1My with Ship1MyScr; its credits are saved together with
        // LOCATION 3 before scene 2 loads.
        Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
        PlayerPrefs.SetInt("CREDITS", player.credits);
        PlayerPrefs.SetInt("LOCATION", 3);
        PlayerPrefs.SetInt("COMPLETE32", 1);
        PlayerPrefs.Save();
        Application.LoadLevel(2);
    }
    public void EndShipCreating()
    {
        sc = false;
        CancelInvoke("CreateShip2");
        CancelInvoke("CreateShip7");
        // The level therefore ends about 100 + 7 + 1.5 = 108.5 seconds after Start, when
        // Load2Level runs.
        Invoke("EndShipCreating2", 7);
    }
    public void EndShipCreating2()
    {
        Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
        player.Ending();
        Invoke("Load2Level", 1.5f);
    }
}
