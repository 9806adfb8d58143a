/*
 * Runs a timed fight followed by a narrated monologue. Start measures spawn bounds from the camera
 * and starts two Invoke chains that reschedule themselves: Ship2 every 1 to 3 seconds and Ship6
 * every 7 to 9. At 70 seconds EndShipCreating stops both chains. It then either steps textcnt
 * every 7 seconds or, when COMPLETE30 is already set, jumps textcnt straight to 20. OnGUI draws
 * the line that matches textcnt, and at 20 it starts the player's ending and schedules Load2Level,
 * which saves progress and loads scene 2.
 */
using System;
using UnityEngine;
[Serializable]
public class JupiterDialogueSpawner : MonoBehaviour
{
    public Transform Ship2Prefab;
    public Transform Ship3Prefab;
    public Transform Ship4Prefab;
    public Transform Ship5Prefab;
    public Transform Ship6Prefab;
    private float lstop;
    private float rstop;
    private float ustop;
    private float dstop;
    private int textcnt;
    public GUIStyle DialogueStyle;
    private bool sc = true; // Create Ships
    private int where6ship;
    public void Start()
    {
        // Bounds from the camera edges: lstop and rstop are 5 inside the left and right edges on
        // x, and ustop and dstop are 5 beyond the top and bottom on z. The viewport z is the
        // distance from the camera, here its height.
        lstop = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, Camera.main.transform.position.y)).x + 5;
        rstop = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, Camera.main.transform.position.y)).x - 5;
        ustop = Camera.main.ViewportToWorldPoint(new Vector3(0, 1, Camera.main.transform.position.y)).z + 5;
        dstop = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, Camera.main.transform.position.y)).z - 5;
        // The int overloads of Random.Range exclude the maximum, so Ship2 first appears after 1, 2
        // or 3 seconds and Ship6 after 7, 8 or 9.
        Invoke("EndShipCreating", 70);
        Invoke("CreateShip2", UnityEngine.Random.Range(1, 4));
        Invoke("CreateShip6", UnityEngine.Random.Range(7, 10));
    }
    public void CreateShip2()
    {
        // Checking sc before rescheduling ends the chain even if a call was already queued when
        // spawning stopped.
        if (!sc) return;
        Instantiate(Ship2Prefab, new Vector3(UnityEngine.Random.Range(lstop, rstop), 0, ustop), Quaternion.Euler(0, 180, 0));
        Invoke("CreateShip2", UnityEngine.Random.Range(1, 4));
    }
    public void CreateShip3()
    {
        if (!sc) return;
        Instantiate(Ship3Prefab, new Vector3(UnityEngine.Random.Range(lstop, rstop), 0, ustop + 5), Quaternion.Euler(0, 180, 0));
        Invoke("CreateShip3", UnityEngine.Random.Range(15, 20));
    }
    public void CreateShip4()
    {
        if (!sc) return;
        Instantiate(Ship4Prefab, new Vector3(0, 0, ustop + 5), Quaternion.Euler(0, 0, 0));
        Invoke("CreateShip4", UnityEngine.Random.Range(5, 7));
    }
    public void CreateShip5()
    {
        if (!sc) return;
        Instantiate(Ship5Prefab, new Vector3(0, 0, ustop + 5), Quaternion.Euler(0, 0, 0));
        Invoke("CreateShip5", UnityEngine.Random.Range(9, 14));
    }
    public void CreateShip6()
    {
        if (!sc) return;
        // This yields 0 to 3, so exactly one branch spawns and reschedules. Top and bottom spawns
        // sit 10 past those edges on z, while the side spawns land exactly on the left or right
        // edge on x.
        where6ship = UnityEngine.Random.Range(0, 4);
        if (where6ship == 0)
        {
            Instantiate(Ship6Prefab, new Vector3(0, 0, ustop + 5), Quaternion.Euler(0, 0, 0));
            Invoke("CreateShip6", UnityEngine.Random.Range(7, 10));
        }
        if (where6ship == 1)
        {
            Instantiate(Ship6Prefab, new Vector3(rstop + 5, 0, 0), Quaternion.Euler(0, 0, 0));
            Invoke("CreateShip6", UnityEngine.Random.Range(7, 10));
        }
        if (where6ship == 2)
        {
            Instantiate(Ship6Prefab, new Vector3(0, 0, dstop - 5), Quaternion.Euler(0, 0, 0));
            Invoke("CreateShip6", UnityEngine.Random.Range(7, 10));
        }
        if (where6ship == 3)
        {
            Instantiate(Ship6Prefab, new Vector3(lstop - 5, 0, 0), Quaternion.Euler(0, 0, 0));
            Invoke("CreateShip6", UnityEngine.Random.Range(7, 10));
        }
    }
    /// <summary>
    /// Draws only the label for the current textcnt, in a rectangle spanning the screen width and
    /// all but the bottom 100 pixels; a textcnt of 0 or above 20 draws nothing. Unity may call this
    /// several times per frame, so the text stays on screen until ChangeText advances it.
    /// </summary>
    public void OnGUI()
    {
        if (textcnt == 1) GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "Jupiter. \nMy favorite planet.", DialogueStyle);
        if (textcnt == 2) GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "I don't even know why I like it so much.", DialogueStyle);
        if (textcnt == 3) GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "It may be its spellbinding and frightening appearance...", DialogueStyle);
        if (textcnt == 4) GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "The Great Red Spot, as red as my red eyes from lack of sleep, \nlooks the largest in the solar system orbiting station.", DialogueStyle);
        if (textcnt == 5) GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "Many people dream to be registered here. \nCompared to the rest of the cities life, here is not even bad.", DialogueStyle);
        if (textcnt == 6) GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "That is, unless jupiterophobia torments \nthe fragile minds of the local townsfolk.", DialogueStyle);
        if (textcnt == 7) GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "Recently, doctors have begun to observe \ncauseless panic attacks of some residents.", DialogueStyle);
        if (textcnt == 8) GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "Panic increases when looking at Jupiter.", DialogueStyle);
        if (textcnt == 9) GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "It's like arachnophobia, only jupiterophobia.", DialogueStyle);
        if (textcnt == 10) GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "Some of the residents had to emigrate because of this.", DialogueStyle);
        if (textcnt == 11) GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "Doctors are not yet able to explain the pathogenesis of this mental disorder.", DialogueStyle);
        if (textcnt == 12) GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "...", DialogueStyle);
        if (textcnt == 13) GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "As for the colonization of satellites, \nsame as with the colonization of Mars, \nit is expensive and stupid.", DialogueStyle);
        if (textcnt == 14) GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "When we landed on Europe, were found life under the ice. \nBasically squid, crabs, and so on.", DialogueStyle);
        if (textcnt == 15) GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "They especially did not differ from those that were on the Earth\n in deep hollows where no sunlight penetrates.", DialogueStyle);
        if (textcnt == 16) GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "We thought that we found a rich source of food...", DialogueStyle);
        if (textcnt == 17) GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "But after a couple of fatal poisoning \nand detailed study of the chemical composition of these organisms, \nwe decided to leave them alone.", DialogueStyle);
        if (textcnt == 18) GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "I need to look into the local store...", DialogueStyle);
        if (textcnt == 19) GUI.Label(new Rect(0, 0, Screen.width, Screen.height-100), "It is possible that I can find equipment for funny warp jumps \nand rides with the wind on post-light speeds.", DialogueStyle);
        // Bumping textcnt to 21 first makes this block run only once, since OnGUI keeps firing
        // while Load2Level waits 1.5 seconds.
        if (textcnt == 20)
        {
            textcnt += 1;
            Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
            player.Ending();
            Invoke("Load2Level", 1.5f);
        }
    }
    public void Load2Level()
    {
        // Requires an object named Ship1My with Ship1MyScr; its credits are saved before scene 2
        // loads.
        Ship1MyScr player = GameObject.Find("Ship1My").GetComponent<Ship1MyScr>();
        PlayerPrefs.SetInt("CREDITS", player.credits);
        PlayerPrefs.SetInt("LOCATION", 3);
        // EndShipCreating reads this flag on a later run to skip the monologue.
        PlayerPrefs.SetInt("COMPLETE30", 1);
        PlayerPrefs.Save();
        Application.LoadLevel(2);
    }
    public void ChangeText()
    {
        // Driven by the InvokeRepeating in EndShipCreating, which is never cancelled, so textcnt
        // keeps counting past 21 without drawing anything.
        textcnt += 1;
    }
    public void EndShipCreating()
    {
        sc = false;
        CancelInvoke("CreateShip2");
        CancelInvoke("CreateShip6");
        if (PlayerPrefs.GetInt("COMPLETE30") == 1)
            textcnt = 20;
        else
            InvokeRepeating("ChangeText", 10, 7);
    }
}
