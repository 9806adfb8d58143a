/*
 * Plays a timed ending cutscene from the object this script sits on. Start begins a chain of
 * Invoke calls, and each step schedules the next one. The steps switch the particle system and the
 * renderer on and off, set the alpha of a full-screen "hidequad" overlay, and spawn prefabs.
 * Update eases the overlay alpha toward hidequadA and, once their flags are set, raises the light
 * intensity and fades the music out. The chain waits after the warp gates appear and only carries
 * on when OnTriggerEnter fires. After the camera is lowered, ChangeText counts up every 4 seconds
 * and OnGUI shows longer and longer text.
 */
using UnityEngine;

public class Ship1MyEndScr : MonoBehaviour {
	
	private ParticleSystem ps;
	public Transform warpgates;
	public Transform supernova;
	/// <summary>
	/// This is a sharedMaterial, so alpha changes apply to every renderer that uses this material.
	/// </summary>
	private Material hidequad;
	/// <summary>
	/// Target alpha that Update eases toward: 0 shows the scene and 1 covers it in black. It starts
	/// at 0.
	/// </summary>
	private float hidequadA;
	private Light lt;
	private bool ltinc;
	public Transform boom;
	/// <summary>
	/// A value of 0 draws no text. Values 1 to 10 pick the label that OnGUI draws.
	/// </summary>
	private int textcnt;
	public GUIStyle labelStyle;
	private bool musstop;
	private AudioSource music;
	
	void Start () {
		ps=GetComponent<ParticleSystem>();
		hidequad=GameObject.Find("hidequad").GetComponent<Renderer>().sharedMaterial;
		// The alpha is forced to 1 so the scene opens on black, and Update then fades it toward
		// hidequadA, which is 0.
		Color hideColor=hidequad.color;
		hideColor.a=1;
		hidequad.color=hideColor;
		lt=GameObject.Find("Directional light").GetComponent<Light>();
		music=GameObject.Find("Music").GetComponent<AudioSource>();
		Application.targetFrameRate=60;
		Screen.showCursor=false;
		Invoke("PlayIntroAndFadeMusic",10);
		Invoke("SpawnWarpGates",16);
	}
	
	void Update () {
		Color hideColor=hidequad.color;
		// Each frame closes a Time.deltaTime fraction of the remaining gap. At 60 fps, going from
		// 1 toward 0, one frame gives about 0.983. The approach is exponential and never lands
		// exactly on the target.
		hideColor.a=Mathf.Lerp(hidequad.color.a,hidequadA,Time.deltaTime);
		hidequad.color=hideColor;
		if(ltinc) lt.intensity=Mathf.Lerp(lt.intensity,8,Time.deltaTime);
		// The 0.3 factor makes the music fade slower than the overlay fade.
		if(musstop) music.volume=Mathf.Lerp(music.volume,0,Time.deltaTime*0.3f);
	}
	
	void PlayIntroAndFadeMusic () {
		ps.Play();
		musstop=true;
	}
	
	void SpawnWarpGates () {
		Instantiate(warpgates,new Vector3(0,0,111),Quaternion.Euler(270,90,0));
	}
	
	/// <summary>
	/// Every trigger entry hides the ship, stops the particles and resumes the chain 8 seconds
	/// later.
	/// </summary>
	void OnTriggerEnter (Collider col) {
		renderer.enabled=false;
		ps.Stop();
		Invoke("FadeToBlack",8);
	}
	
	void FadeToBlack () {
		hidequadA=1;
		// The 3 seconds give Update time to bring the overlay close to full black.
		Invoke("ResetFadeAndPlayParticles",3);
	}
	
	void ResetFadeAndPlayParticles () {
		Color hideColor=hidequad.color;
		// Snaps the alpha to exactly 1, because the Lerp in Update never quite reaches it.
		hideColor.a=1;
		hidequad.color=hideColor;
		ps.Play();
		Invoke("FadeFromBlack",2);
	}
	
	void FadeFromBlack () {	
		hidequadA=0;
		// The ship shows again while the overlay fades away.
		renderer.enabled=true;
		Invoke("BrightenSunLight",2);
	}
	
	void BrightenSunLight () {
		ps.Stop();
		ltinc=true;
		Invoke("SpawnExplosion",1);
	}
	
	void SpawnExplosion () {
		// The explosion spawns at the ship's position, and then the ship is hidden.
		Instantiate(boom,transform.position,Quaternion.Euler(0,0,0));
		renderer.enabled=false;
		Invoke("SpawnSupernova",1);
	}
	
	void SpawnSupernova () {
		Instantiate(supernova,new Vector3(-53,-69,119),Quaternion.Euler(0,0,0));
		Invoke("FadeToBlackAgain",20);
	}
	
	void FadeToBlackAgain () {
		// hidequadA stays 1 from here on, so the overlay stays black for the text.
		hidequadA=1;
		Invoke("LowerCamera",3);
	}
	
	void LowerCamera () {
		Color hideColor=hidequad.color;
		hideColor.a=1;
		hidequad.color=hideColor;
		Vector3 camPos=Camera.main.transform.position;
		// Moves the camera 500 units down while the screen is black.
		camPos.y-=500;
		Camera.main.transform.position=camPos;
		Invoke("StartTextSequence",1);
	}
	
	void StartTextSequence () {
		// The delay of 0 sets textcnt to 1 at once, then it rises every 4 seconds: 2 at 4 s, 3 at
		// 8 s, and so on.
		InvokeRepeating("ChangeText",0,4);
	}
	
	void ChangeText () {
		textcnt++;
	}
	
	void OnGUI () {
		// Each count redraws the whole text so far. Counts 7 and 8 show the same text, so that
		// text stays one extra interval.
		if(textcnt==1)	GUI.Label(new Rect(0,0,Screen.width,Screen.height),"\"Supernova?\"",labelStyle);
		if(textcnt==2)	GUI.Label(new Rect(0,0,Screen.width,Screen.height),"\"Supernova?\"\nIt was his last word",labelStyle);
		if(textcnt==3)	GUI.Label(new Rect(0,0,Screen.width,Screen.height),"\"Supernova?\"\nIt was his last word\nApparently in the paradise, there are no free seats.",labelStyle);
		if(textcnt==4)	GUI.Label(new Rect(0,0,Screen.width,Screen.height),"\"Supernova?\"\nIt was his last word\nApparently in the paradise, there are no free seats.\nThe warp-gates were redirected to another area of space.",labelStyle);
		if(textcnt==5)	GUI.Label(new Rect(0,0,Screen.width,Screen.height),"\"Supernova?\"\nIt was his last word\nApparently in the paradise, there are no free seats.\nThe warp-gates were redirected to another area of space.\nThey opened near a supernova that, with lightning fast speed,\ndestroyed all living and inanimate objects.",labelStyle);
		if(textcnt==6)	GUI.Label(new Rect(0,0,Screen.width,Screen.height),"\"Supernova?\"\nIt was his last word\nApparently in the paradise, there are no free seats.\nThe warp-gates were redirected to another area of space.\nThey opened near a supernova that, with lightning fast speed,\ndestroyed all living and inanimate objects.\nIt was decided by the supreme government of the planet Gliese\n200 years ago to avoid overpopulation.",labelStyle);
		if(textcnt==7)	GUI.Label(new Rect(0,0,Screen.width,Screen.height),"\"Supernova?\"\nIt was his last word\nApparently in the paradise, there are no free seats.\nThe warp-gates were redirected to another area of space.\nThey opened near a supernova that, with lightning fast speed,\ndestroyed all living and inanimate objects.\nIt was decided by the supreme government of the planet Gliese\n200 years ago to avoid overpopulation.\nThe solar system is dying.",labelStyle);
		if(textcnt==8)	GUI.Label(new Rect(0,0,Screen.width,Screen.height),"\"Supernova?\"\nIt was his last word\nApparently in the paradise, there are no free seats.\nThe warp-gates were redirected to another area of space.\nThey opened near a supernova that, with lightning fast speed,\ndestroyed all living and inanimate objects.\nIt was decided by the supreme government of the planet Gliese\n200 years ago to avoid overpopulation.\nThe solar system is dying.",labelStyle);
		if(textcnt==9)	GUI.Label(new Rect(0,0,Screen.width,Screen.height),"\"Supernova?\"\nIt was his last word\nApparently in the paradise, there are no free seats.\nThe warp-gates were redirected to another area of space.\nThey opened near a supernova that, with lightning fast speed,\ndestroyed all living and inanimate objects.\nIt was decided by the supreme government of the planet Gliese\n200 years ago to avoid overpopulation.\nThe solar system is dying.\nResidents of Gliese build a bright future under the new sun.",labelStyle);
		if(textcnt==10)		{
			GUI.Label(new Rect(0,0,Screen.width,Screen.height),"\"Supernova?\"\nIt was his last word\nApparently in the paradise, there are no free seats.\nThe warp-gates were redirected to another area of space.\nThey opened near a supernova that, with lightning fast speed,\ndestroyed all living and inanimate objects.\nIt was decided by the supreme government of the planet Gliese\n200 years ago to avoid overpopulation.\nThe solar system is dying.\nResidents of Gliese build a bright future under the new sun.\n\nPress any key",labelStyle);
			// This runs on every OnGUI call while textcnt is 10, which stops the counter at 10.
			// The next key press then quits.
			CancelInvoke("ChangeText");
			if(Input.anyKey) Application.Quit();
		}
	}
}
