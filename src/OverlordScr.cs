/*
 * Runs the title screen with immediate-mode GUI: a main menu, an options page and a new-game
 * confirmation, chosen by the opts state (0, 1 or 3). Awake fills in every missing save key and
 * reads the stored volumes and vsync. Start builds the resolution list and applies the volumes to
 * the Music object, which holds MusicScr and an AudioSource. The options page edits local copies
 * that only reach PlayerPrefs, MusicScr and the screen when OK is pressed, except the music
 * volume, which goes to the AudioSource at once. A cursor texture is drawn in place of the hidden
 * system cursor.
 */
using UnityEngine;

[System.Serializable]
public class OverlordScr : MonoBehaviour
{	
	public GUIStyle buttonStyle; public GUIStyle titleStyle; public GUIStyle linkStyle; public GUIStyle optionStyle;
	public Texture curtex;
	
	/// <summary>
	/// Working copies edited on the options page; Awake overwrites them with the stored values.
	/// </summary>
	float MusicVol = 1;
	float SFXVol = 1;
	/// <summary>
	/// Resolution list and the index shown on the options page; resCurrent stays 0 when no entry
	/// matches the current resolution.
	/// </summary>
	Resolution[] reses;
	int resTotal;
	int resCurrent;
	/// <summary>
	/// Screen selector: 0 is the main menu, 1 the options page and 3 the new-game confirmation; any
	/// other value draws only the cursor.
	/// </summary>
	int opts;
	/// <summary>
	/// Vsync choice as shown on the options page: 0 means off and 1 means on.
	/// </summary>
	int VScurPos;
	/// <summary>
	/// Set once COMPLETE10 is above zero; it shows NEW GAME and sends PLAY to scene 2.
	/// </summary>
	bool newgameavailable;
	public Texture helpTexture;
	
	MusicScr volumes;
	AudioSource music;
	
	public string creditsText; public GUIStyle textStyle;
	
	public virtual void Awake () {
		// Each key is written only when absent, so existing progress survives; after a DeleteAll
		// every default comes back, including 50000 credits.
		if (!PlayerPrefs.HasKey("WEAPON1")) PlayerPrefs.SetInt("WEAPON1", 1);
		if (!PlayerPrefs.HasKey("WEAPON2")) PlayerPrefs.SetInt("WEAPON2", 0);
		if (!PlayerPrefs.HasKey("SPECIAL1")) PlayerPrefs.SetInt("SPECIAL1", 0);
		if (!PlayerPrefs.HasKey("SPECIAL2")) PlayerPrefs.SetInt("SPECIAL2", 0);
		if (!PlayerPrefs.HasKey("ENGINECELL1")) PlayerPrefs.SetInt("ENGINECELL1", 0);
		if (!PlayerPrefs.HasKey("ENGINECELL2")) PlayerPrefs.SetInt("ENGINECELL2", 0);
		if (!PlayerPrefs.HasKey("ENGINECELL3")) PlayerPrefs.SetInt("ENGINECELL3", 0);
		if (!PlayerPrefs.HasKey("ENGINECELL4")) PlayerPrefs.SetInt("ENGINECELL4", 0);
		if (!PlayerPrefs.HasKey("STORAGECELL1")) PlayerPrefs.SetInt("STORAGECELL1", 0);
		if (!PlayerPrefs.HasKey("STORAGECELL2")) PlayerPrefs.SetInt("STORAGECELL2", 0);
		if (!PlayerPrefs.HasKey("STORAGECELL3")) PlayerPrefs.SetInt("STORAGECELL3", 0);
		if (!PlayerPrefs.HasKey("STORAGECELL4")) PlayerPrefs.SetInt("STORAGECELL4", 0);
		if (!PlayerPrefs.HasKey("STORAGECELL5")) PlayerPrefs.SetInt("STORAGECELL5", 0);
		if (!PlayerPrefs.HasKey("STORAGECELL6")) PlayerPrefs.SetInt("STORAGECELL6", 0);
		if (!PlayerPrefs.HasKey("CREDITS")) PlayerPrefs.SetInt("CREDITS", 50000);
		if (!PlayerPrefs.HasKey("LOCATION")) PlayerPrefs.SetInt("LOCATION", 0);
		if (!PlayerPrefs.HasKey("COMPLETE10")) PlayerPrefs.SetInt("COMPLETE10",0);
		if (!PlayerPrefs.HasKey("COMPLETE11")) PlayerPrefs.SetInt("COMPLETE11",0);
		if (!PlayerPrefs.HasKey("COMPLETE12")) PlayerPrefs.SetInt("COMPLETE12",0);
		if (!PlayerPrefs.HasKey("COMPLETE13")) PlayerPrefs.SetInt("COMPLETE13",0);
		if (!PlayerPrefs.HasKey("COMPLETE20")) PlayerPrefs.SetInt("COMPLETE20",0);
		if (!PlayerPrefs.HasKey("COMPLETE21")) PlayerPrefs.SetInt("COMPLETE21",0);
		if (!PlayerPrefs.HasKey("COMPLETE22")) PlayerPrefs.SetInt("COMPLETE22",0);
		if (!PlayerPrefs.HasKey("COMPLETE23")) PlayerPrefs.SetInt("COMPLETE23",0);
		if (!PlayerPrefs.HasKey("COMPLETE30")) PlayerPrefs.SetInt("COMPLETE30",0);
		if (!PlayerPrefs.HasKey("COMPLETE31")) PlayerPrefs.SetInt("COMPLETE31",0);
		if (!PlayerPrefs.HasKey("COMPLETE32")) PlayerPrefs.SetInt("COMPLETE32",0);
		if (!PlayerPrefs.HasKey("COMPLETE33")) PlayerPrefs.SetInt("COMPLETE33",0);
		if (!PlayerPrefs.HasKey("COMPLETE40")) PlayerPrefs.SetInt("COMPLETE40",0);
		if (!PlayerPrefs.HasKey("COMPLETE41")) PlayerPrefs.SetInt("COMPLETE41",0);
		if (!PlayerPrefs.HasKey("COMPLETE42")) PlayerPrefs.SetInt("COMPLETE42",0);
		if (!PlayerPrefs.HasKey("COMPLETE43")) PlayerPrefs.SetInt("COMPLETE43",0);
		if (!PlayerPrefs.HasKey("COMPLETE50")) PlayerPrefs.SetInt("COMPLETE50",0);
		if (!PlayerPrefs.HasKey("COMPLETE51")) PlayerPrefs.SetInt("COMPLETE51",0);
		if (!PlayerPrefs.HasKey("COMPLETE52")) PlayerPrefs.SetInt("COMPLETE52",0);
		if (!PlayerPrefs.HasKey("COMPLETE53")) PlayerPrefs.SetInt("COMPLETE53",0);
		if (!PlayerPrefs.HasKey("COMPLETE60")) PlayerPrefs.SetInt("COMPLETE60",0);		
		if (!PlayerPrefs.HasKey("COMPLETE61")) PlayerPrefs.SetInt("COMPLETE61",0);
		if (!PlayerPrefs.HasKey("COMPLETE62")) PlayerPrefs.SetInt("COMPLETE62",0);
		if (!PlayerPrefs.HasKey("COMPLETE63")) PlayerPrefs.SetInt("COMPLETE63",0);
		if (!PlayerPrefs.HasKey("MUSV")) PlayerPrefs.SetFloat("MUSV",0.5f);
		if (!PlayerPrefs.HasKey("SFXV")) PlayerPrefs.SetFloat("SFXV",0.4f);
		if (!PlayerPrefs.HasKey("VSSAV")) PlayerPrefs.SetInt("VSSAV", 1);
		
		
		// Flushes the seeded defaults to disk before they are read below.
		PlayerPrefs.Save();
		
		if (PlayerPrefs.GetInt("COMPLETE10") > 0) newgameavailable = true;

		
		// The system cursor is hidden because OnGUI draws curtex at the mouse position.
		Screen.showCursor = false;
		
		MusicVol = PlayerPrefs.GetFloat("MUSV");
		SFXVol = PlayerPrefs.GetFloat("SFXV");
		QualitySettings.antiAliasing = 2;
		// The stored vsync value (1 by default) sets both the live vsync and the options cursor.
		QualitySettings.vSyncCount = PlayerPrefs.GetInt("VSSAV");
		VScurPos = QualitySettings.vSyncCount;
	}
	
	public virtual void Start () {
		reses = Screen.resolutions;
		resTotal = reses.Length;
		// Width and height must both match the current resolution; the first match wins and
		// refresh rate is ignored.
		for (var i=0; i < resTotal; i++) if (reses[i].width == Screen.currentResolution.width) if (reses[i].height == Screen.currentResolution.height) {
			resCurrent = i;
			break;
		}
		// Needs a GameObject named Music carrying MusicScr; the AudioSource is fetched from the
		// same object below.
		volumes = GameObject.Find("Music").GetComponent<MusicScr>();
		volumes.SoundVolume = SFXVol;
		volumes.MusicVolume = MusicVol;
		music = GameObject.Find("Music").GetComponent<AudioSource>();
		music.volume = MusicVol;
	}

	public virtual void OnGUI () {
		if (opts == 0) {
			GUI.Label(new Rect(0,0,Screen.width,Screen.height), "It's time to get out\nfrom the solar system", titleStyle);
			if (newgameavailable) if (GUI.Button(new Rect(20, Screen.height*0.35f, 200, 60), "NEW GAME", buttonStyle)) opts = 3;
			// With saved progress PLAY loads scene 2; on a fresh save it loads scene 1.
			if (GUI.Button(new Rect(20, Screen.height*0.5f, 200, 60), "PLAY", buttonStyle)) if (newgameavailable) Application.LoadLevel(2); else Application.LoadLevel(1);
			if (GUI.Button(new Rect(20, Screen.height*0.65f, 200, 60), "OPTIONS", buttonStyle)) opts = 1;
			if (GUI.Button(new Rect(20, Screen.height*0.8f, 200, 60), "EXIT", buttonStyle)) Application.Quit();
			if (GUI.Button(new Rect(Screen.width-120,10,100,100),"My\nGames", linkStyle)) Application.OpenURL("http://games.example/myworkshopfiles/?section=greenlight"); 
			GUI.Label(new Rect(Screen.width-500,Screen.height*0.5f-150, 500, 300), helpTexture);
			GUI.Label(new Rect(Screen.width-520,Screen.height-320,500,300),creditsText, textStyle);
		}
		
		if (opts == 1) {
			GUI.Label(new Rect(50,50,200,50), "RESOLUTION", optionStyle);
			// The index wraps both ways: '<' at 0 jumps to the last resolution and '>' at the last
			// jumps back to 0.
			if (GUI.Button (new Rect(300,50,100,50), "<", optionStyle)) { resCurrent--; if (resCurrent < 0) resCurrent = resTotal-1; }
			GUI.Label(new Rect(400,50,100,50), reses[resCurrent].width+"x"+reses[resCurrent].height, optionStyle);
			if (GUI.Button (new Rect(500,50,100,50), ">", optionStyle)) { resCurrent++; if (resCurrent > resTotal-1) resCurrent = 0; }
			
			GUI.Label(new Rect(50,150,200,50), "VSYNC", optionStyle);
			// Only 0 and 1 exist, so either arrow toggles the setting.
			if (GUI.Button (new Rect(300,150,100,50), "<", optionStyle)) { VScurPos--; if (VScurPos < 0) VScurPos = 1; }
			if (VScurPos == 0) 
				GUI.Label(new Rect(400,150,100,50), "OFF", optionStyle);
			if (VScurPos == 1) 
				GUI.Label(new Rect(400,150,100,50), "ON", optionStyle);				
			if (GUI.Button (new Rect(500,150,100,50), ">", optionStyle)) { VScurPos++; if (VScurPos > 1) VScurPos = 0; }
			
			GUI.Label(new Rect(50,300,200,50), "MUSIC VOLUME", optionStyle);
			// Steps of 0.05 are clamped to the range 0 to 1, and the label rounds to a whole
			// percent, so 0.5 shows as 50.
			if (GUI.Button (new Rect(300,300,100,50), "<", optionStyle)) { MusicVol-=0.05f; if (MusicVol < 0) MusicVol = 0; music.volume = MusicVol;}
			GUI.Label(new Rect(400,300,100,50), Mathf.Round(MusicVol*100).ToString(), optionStyle);
			if (GUI.Button (new Rect(500,300,100,50), ">", optionStyle)) { MusicVol+=0.05f; if (MusicVol > 1) MusicVol = 1; music.volume = MusicVol;}

			GUI.Label(new Rect(50,350,200,50), "SFX VOLUME", optionStyle);
			// SFX volume changes only this field; MusicScr receives it when OK is pressed.
			if (GUI.Button (new Rect(300,350,100,50), "<", optionStyle)) { SFXVol-=0.05f; if (SFXVol < 0) SFXVol = 0; }
			GUI.Label(new Rect(400,350,100,50), Mathf.Round(SFXVol*100).ToString(), optionStyle);
			if (GUI.Button (new Rect(500,350,100,50), ">", optionStyle)) { SFXVol+=0.05f; if (SFXVol > 1) SFXVol = 1; }

			// OK commits the page: vsync goes live, both volumes and vsync are saved, SFX goes to
			// MusicScr, and the chosen resolution is applied fullscreen.
			if (GUI.Button (new Rect(50,450,200,50), "OK", optionStyle)) { 
				QualitySettings.vSyncCount = VScurPos;
				PlayerPrefs.SetFloat("MUSV",MusicVol);
				PlayerPrefs.SetFloat("SFXV",SFXVol);
				PlayerPrefs.SetInt("VSSAV", QualitySettings.vSyncCount);
				PlayerPrefs.Save();
				volumes.SoundVolume = SFXVol;
				Screen.SetResolution(reses[resCurrent].width, reses[resCurrent].height, true);
				opts = 0;
			}
		}
		
		if (opts == 3) {
			GUI.Label(new Rect(0,20,Screen.width,Screen.height-20), "All saved progress will be lost", optionStyle);
			if (GUI.Button(new Rect(0,Screen.height*0.55f,Screen.width,50), "START NEW GAME", optionStyle)) {
				// Wipes every key; reloading scene 0 runs Awake again, which reseeds all the
				// defaults.
				PlayerPrefs.DeleteAll();
				Destroy(GameObject.Find("Music"));
				Application.LoadLevel(0);
			}
			if (GUI.Button(new Rect(0,Screen.height*0.7f,Screen.width,50), "CANCEL", optionStyle)) opts = 0;
		}
		
		// GUI y grows downward while Input.mousePosition y grows upward, and y - (y - h/2)*2 flips
		// it to h - y; with h 600 and mouse y 100 this gives 100 + 400 = 500.
		GUI.DrawTexture(new Rect(Input.mousePosition.x, Input.mousePosition.y - (Input.mousePosition.y - Screen.height/2)*2, 32,32), curtex, ScaleMode.ScaleToFit, true, 0);
	}
}
