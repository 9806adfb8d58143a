/*
 * Controls the player ship: Start reads the stored loadout, credits and settings from PlayerPrefs,
 * derives energy capacity and thrust from the engine cells, and spawns child audio sources. Update
 * then runs each frame, handling the pause toggle, fading the shared hidequad material toward
 * hidequadA, inertial WASD movement kept inside the camera view, and weapon and special use gated
 * by energy and per-weapon cooldown flags, ending with energy regeneration. The cooldown flags are
 * restored by CanshotN callbacks that Invoke finds by name. OnCollisionEnter removes health by tag
 * and, on death, hides the ship and schedules a scene reload, while OnGUI draws the pause settings
 * menu and the health and energy bars.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Ship1MyScr : MonoBehaviour{
	private Transform t;
	private Rigidbody r;
	private Transform camt;
	/// <summary>
	/// Current speed on each axis in world units per second; Update decays it toward zero each
	/// frame and adds thrust while keys are held.
	/// </summary>
	private float zsp;
	private float xsp;
	/// <summary>
	/// World-space edges of the camera view, each pulled 5 units inward, set in Start and used to
	/// clamp the ship's position.
	/// </summary>
	private float lstop;
	private float rstop;
	private float ustop;
	private float dstop;
	public Transform bullet1;
	/// <summary>
	/// Each canshot flag is true while its weapon is off cooldown; firing clears it, and the
	/// matching CanshotN method restores it after the matching shotrapid delay.
	/// </summary>
	private bool canshot1=true;
	public Transform bullet2;
	private bool canshot2=true;
	public Texture healthbar;
	public Texture energybar;
	public Transform shield;
	public Transform bullet3;
	private bool canshot3=true;
	public Transform bullet4;
	private bool canshot4=true;
	public Transform bullet5;
	private bool canshot5=true;
	private bool canshot6=true;
	public Transform shield2;
	public Transform shield3;
	/// <summary>
	/// Damage multiplier applied while special 17 sits in either slot; Start sets it to 0.5,
	/// halving such damage.
	/// </summary>
	private float permshield=1;
	public Transform plasmawave;
	/// <summary>
	/// Item ids read from PlayerPrefs; in the code below, weapon ids 1 to 6, special ids 14 to 21
	/// and engine cell ids 7 to 12 select behaviour.
	/// </summary>
	private int w1;
	private int w2;
	private int s1;
	private int s2;
	private int e1;
	private int e2;
	private int e3;
	private int e4;
	private Material hidequad;
	/// <summary>
	/// Target alpha for the hidequad fade; it stays 0 so the overlay clears, and is set to 1 on
	/// death or by Ending so the screen fades to opaque.
	/// </summary>
	private float hidequadA;
	public Transform boom;
	private bool dead;
	private AudioSource standardgunsnd;
	private Transform standardgunsndt;
	public Transform standardGunSoundPrefab;
	private MusicScr volumes;
	private AudioSource lasersnd;
	private Transform lasersndt;
	public Transform laserSoundPrefab;
	private AudioSource plasmasnd;
	private Transform plasmasndt;
	public Transform plasmaSoundPrefab;
	private AudioSource shieldsnd;
	private Transform shieldsndt;
	public Transform shieldSoundPrefab;
	private bool pause;
	private float MusicVol=1;
	private float SFXVol=1;
	private Resolution[] reses;
	private int resTotal=0;
	private int resCurrent=0;
	public GUIStyle menuStyle;
	public Texture curtex;
	private int VScurPos=0;
	private AudioSource music;
	/// <summary>
	/// True while COMPLETE10 is below 1; it decides which scene Restarting1Level loads.
	/// </summary>
	private bool lev1;
	/// <summary>
	/// Speed caps and acceleration per second for each axis; engine cells raise zspu and xspu in
	/// Start.
	/// </summary>
	private float maxzsp=500, maxxsp=500, zspu=50, xspu=50;
	private float shotrapid1=0.3f, shotrapid2=0.5f, shotrapid3=0.15f, shotrapid4=1, shotrapid5=0.4f, shotrapid6=1.6f;
	/// <summary>
	/// The ship dies only when hp drops below 0, so reaching exactly 0 still leaves it alive.
	/// </summary>
	private float hp=5;
	private float energy=50, maxenergy=50, energyrecoverspeed=3;
	public int credits;
	/// <summary>
	/// Credits as read in Start; on restart they are written back, so the stored credits return to
	/// that value.
	/// </summary>
	public int creditslast;
	public int location;
	
	public void Start(){
		t=transform;
		r=rigidbody;
		camt = Camera.main.transform;
		// Each point is projected at a distance equal to the camera's height, which places it on
		// the plane the ship moves in when the camera looks straight down at y=0.
		lstop = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, camt.position.y)).x+5;
		rstop = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, camt.position.y)).x-5;
		ustop = Camera.main.ViewportToWorldPoint(new Vector3(0, 1, camt.position.y)).z-5;
		dstop = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, camt.position.y)).z+5;
		permshield=0.5f;
		// Writes go to the shared material, so every renderer using it changes; alpha starts at 1
		// and Update fades it toward hidequadA.
		hidequad=GameObject.Find("hidequad").renderer.sharedMaterial;
		Color cur = hidequad.color;
		cur.a = 1;
		hidequad.color = cur;
	
		w1=PlayerPrefs.GetInt("WEAPON1");
		w2=PlayerPrefs.GetInt("WEAPON2");
		s1=PlayerPrefs.GetInt("SPECIAL1");
		s2=PlayerPrefs.GetInt("SPECIAL2");
		e1=PlayerPrefs.GetInt("ENGINECELL1");
		e2=PlayerPrefs.GetInt("ENGINECELL2");
		e3=PlayerPrefs.GetInt("ENGINECELL3");
		e4=PlayerPrefs.GetInt("ENGINECELL4");
		// Engine cell ids 10, 11 and 12 add 50, 100 and 150 capacity per slot; for example, two
		// slots holding 11 give 50+200=250.
		if(e1==10)maxenergy+=50;
		if(e2==10)maxenergy+=50;
		if(e3==10)maxenergy+=50;
		if(e4==10)maxenergy+=50;
		if(e1==11)maxenergy+=100;
		if(e2==11)maxenergy+=100;
		if(e3==11)maxenergy+=100;
		if(e4==11)maxenergy+=100;
		if(e1==12)maxenergy+=150;
		if(e2==12)maxenergy+=150;
		if(e3==12)maxenergy+=150;
		if(e4==12)maxenergy+=150;
		// Energy is filled only after all capacity bonuses are summed, so the ship starts full.
		energy=maxenergy;
		// Ids 7, 8 and 9 add 30, 40 and 50 acceleration to both axes; one 9 plus two 7s raises 50
		// to 160.
		if(e1==7){xspu+=30;zspu+=30;}
		if(e2==7){xspu+=30;zspu+=30;}
		if(e3==7){xspu+=30;zspu+=30;}
		if(e4==7){xspu+=30;zspu+=30;}
		if(e1==8){xspu+=40;zspu+=40;}
		if(e2==8){xspu+=40;zspu+=40;}
		if(e3==8){xspu+=40;zspu+=40;}
		if(e4==8){xspu+=40;zspu+=40;}
		if(e1==9){xspu+=50;zspu+=50;}
		if(e2==9){xspu+=50;zspu+=50;}
		if(e3==9){xspu+=50;zspu+=50;}
		if(e4==9){xspu+=50;zspu+=50;}
		credits=PlayerPrefs.GetInt("CREDITS");
		location=PlayerPrefs.GetInt("LOCATION");
		creditslast=credits;
		
		Application.targetFrameRate = 60;
		Screen.showCursor = false;
		
		// The sound objects are parented to the ship so they travel with it.
		standardgunsndt=(Transform)Instantiate(standardGunSoundPrefab, transform.position, Quaternion.identity);
		standardgunsndt.parent=transform;
		standardgunsnd=standardgunsndt.audio;
		lasersndt=(Transform)Instantiate(laserSoundPrefab, transform.position, Quaternion.identity);
		lasersndt.parent=transform;
		lasersnd=lasersndt.audio;
		plasmasndt=(Transform)Instantiate(plasmaSoundPrefab, transform.position, Quaternion.identity);
		plasmasndt.parent=transform;
		plasmasnd=plasmasndt.audio;
		shieldsndt=(Transform)Instantiate(shieldSoundPrefab, transform.position, Quaternion.identity);
		shieldsndt.parent=transform;
		shieldsnd=shieldsndt.audio;
		volumes=GameObject.Find("Music").GetComponent<MusicScr>();
		MusicVol=PlayerPrefs.GetFloat("MUSV");
		SFXVol=PlayerPrefs.GetFloat("SFXV");
		// The pause menu only offers values 0 and 1.
		VScurPos=QualitySettings.vSyncCount;
		reses = Screen.resolutions;
		resTotal = reses.Length;
		// Finds the list index matching the current resolution; if none matches, resCurrent stays
		// 0.
		for (var a = 0; a < resTotal; a++)
		{
			if (reses[a].width == Screen.currentResolution.width)
				if (reses[a].height == Screen.currentResolution.height)
				{
					resCurrent = a;
					break;
				}
		}
		music=GameObject.Find("Music").GetComponent<AudioSource>();
		if(PlayerPrefs.GetInt("COMPLETE10")<1)lev1=true;
	}
	
	public void Update() {
		// A timeScale of 0 freezes deltaTime-based motion and pending Invoke timers; pausing also
		// dims the overlay to alpha 0.5, which fades back toward hidequadA after unpausing.
		if(Input.GetKeyDown(KeyCode.Escape))if(!pause){
				Time.timeScale=0;
				pause=true;
				Color cur = hidequad.color;
				cur.a = 0.5f;
				hidequad.color = cur;
			}else{
				Time.timeScale=1;
				pause=false;
			}
		if(pause)return;
		//slowly hide visible rects
		Color currentcolor = hidequad.color;
		// A Lerp factor of deltaTime closes that fraction of the remaining gap each frame, about
		// 1.7% at 60 fps, giving a smooth approach that also runs after death.
		currentcolor.a = Mathf.Lerp(hidequad.color.a, hidequadA, Time.deltaTime);
		hidequad.color = currentcolor;
		
		if(dead)return;//if dead then canceling updating of control
		
		// The decay factor is deltaTime*2.5; at 60 fps each frame removes about 4% of the current
		// speed.
		zsp=Mathf.Lerp(zsp, 0, Time.deltaTime*(maxzsp*0.005f));
		xsp=Mathf.Lerp(xsp, 0, Time.deltaTime*(maxxsp*0.005f));
		// Only A also refuses to accelerate at the screen edge; every key checks the cap before
		// adding, so speed can pass the cap by one frame's step.
		if(Input.GetKey(KeyCode.A)){
			if(xsp <= maxxsp*-1){}else{
				if(t.position.x <= lstop){
				}else{
			xsp-=xspu*Time.deltaTime;
				}
			}
		}
		if(Input.GetKey(KeyCode.D)){
			if(xsp >= maxxsp){}else{xsp+=xspu*Time.deltaTime;}
		}
		if(Input.GetKey(KeyCode.W)){
			if(zsp >= maxzsp){}else{zsp+=zspu*Time.deltaTime;}
		}
		if(Input.GetKey(KeyCode.S)){
			if(zsp <= maxzsp*-1){}else{zsp-=zspu*Time.deltaTime;}
		}
		
		// Clamping happens before this frame's movement, so the ship can sit one frame's travel
		// past an edge until the next Update pulls it back.
		if(t.position.x < lstop){
				Vector3 clamped = t.position;
				clamped.x=lstop;
				t.position = clamped;
				xsp=0;
		}
		if(t.position.x > rstop){
				Vector3 clamped = t.position;
				clamped.x=rstop;
				t.position = clamped;
				xsp=0;
		}
		if(t.position.z < dstop){
				Vector3 clamped = t.position;
				clamped.z=dstop;
				t.position = clamped;
				zsp=0;
		}
		if(t.position.z > ustop){
				Vector3 clamped = t.position;
				clamped.z=ustop;
				t.position = clamped;
				zsp=0;
		}
		
	
		// w1 selects the LeftArrow weapon (ids 1 to 3) and w2 the RightArrow weapon (ids 4 to 6);
		// GetKey lets a held key fire again each time the cooldown ends, and energy must be
		// strictly above a threshold larger than the cost.
		if(w1==1 && Input.GetKey(KeyCode.LeftArrow) && canshot1 && !(energy<=5)){
			standardgunsnd.volume=volumes.SoundVolume;
			standardgunsnd.Play();
			Instantiate(bullet1, t.position, Quaternion.Euler(0, 0, 0));
			canshot1=false;
			energy-=1;
			Invoke("Canshot1", shotrapid1);
		}
		
		if(w2==4 && Input.GetKey(KeyCode.RightArrow) && canshot2 && !(energy<=5)){
			standardgunsnd.volume=volumes.SoundVolume;
			standardgunsnd.Play();
			// Two bullets, 3 units either side of the ship.
			Instantiate(bullet2, t.position+new Vector3(-3, -0.7f, 0.7f), Quaternion.Euler(0, 0, 0));
			Instantiate(bullet2, t.position+new Vector3(3, -0.7f, 0.7f), Quaternion.Euler(0, 0, 0));
			canshot2=false;
			energy-=2;
			Invoke("Canshot2", shotrapid2);
		}
		
		if(w1==2 && Input.GetKey(KeyCode.LeftArrow) && canshot3 && !(energy<=5)){
			standardgunsnd.volume=volumes.SoundVolume;
			standardgunsnd.Play();
			Instantiate(bullet3, t.position+new Vector3(-0.5f, -0.7f, 0.7f), Quaternion.Euler(0, 0,0));
			Instantiate(bullet3, t.position+new Vector3(0.5f, -0.7f, 0.7f), Quaternion.Euler(0, 0,0));
			canshot3=false;
			energy-=3;
			Invoke("Canshot3", shotrapid3);
		}
		
		if(w1==3 && Input.GetKey(KeyCode.LeftArrow) && canshot4 && !(energy<=10)){
			lasersnd.volume=volumes.SoundVolume;
			lasersnd.Play();
			// The laser is parented to the ship so it follows its movement.
			Transform laser=(Transform)Instantiate(bullet4, t.position, Quaternion.Euler(0, 180, 0));
			laser.parent=t;
			canshot4=false;
			energy-=10;
			Invoke("Canshot4", shotrapid4);
		}
	
		if(w2==5 && Input.GetKey(KeyCode.RightArrow) && canshot5 && !(energy<=6)){
			standardgunsnd.volume=volumes.SoundVolume;
			standardgunsnd.Play();
			// Three bullets on each side, yawed -10, 0 and 10 degrees, for six per shot.
			Instantiate(bullet5, t.position+new Vector3(-3, 0, 2.56f), Quaternion.Euler(0, -10, 0));
			Instantiate(bullet5, t.position+new Vector3(-3, 0, 2.56f), Quaternion.Euler(0, 0, 0));
			Instantiate(bullet5, t.position+new Vector3(-3, 0, 2.56f), Quaternion.Euler(0, 10, 0));
			Instantiate(bullet5, t.position+new Vector3(3, 0, 2.56f), Quaternion.Euler(0, -10, 0));
			Instantiate(bullet5, t.position+new Vector3(3, 0, 2.56f), Quaternion.Euler(0, 0, 0));
			Instantiate(bullet5, t.position+new Vector3(3, 0, 2.56f), Quaternion.Euler(0, 10, 0));
			canshot5=false;
			energy-=5;
			Invoke("Canshot5", shotrapid5);
		}
		
		
		if(w2==6 && Input.GetKey(KeyCode.RightArrow) && canshot6 && !(energy<=20)){
			lasersnd.volume=volumes.SoundVolume;
			lasersnd.Play();
			// The same laser prefab is used here as for weapon 3, but with its own flag and
			// cooldown.
			Transform laser1=(Transform)Instantiate(bullet4, t.position+new Vector3(-3, 0, 0), Quaternion.Euler(0, 180, 0));
			laser1.parent=t;
			Transform laser2=(Transform)Instantiate(bullet4, t.position+new Vector3(3, 0, 0), Quaternion.Euler(0, 180, 0));
			laser2.parent=t;
			canshot6=false;
			energy-=20;
			Invoke("Canshot6", shotrapid6);
		}
		
		//shield
		if(s1==14 && Input.GetKeyDown(KeyCode.UpArrow) && !(energy<=50)){
			// Specials in slot s1 use UpArrow and those in s2 use DownArrow; GetKeyDown triggers
			// once per press. Ids 14, 15 and 16 spawn shield, shield2 and shield3 as children for
			// 50, 60 and 70 energy.
			shieldsnd.volume=volumes.SoundVolume;
			shieldsnd.Play();
			energy-=50;
			Transform newShield=(Transform)Instantiate(shield, t.position, Quaternion.identity);
			newShield.parent=t;
		}
		if(s2==14 && Input.GetKeyDown(KeyCode.DownArrow) && !(energy<=50)){
			shieldsnd.volume=volumes.SoundVolume;
			shieldsnd.Play();
			energy-=50;
			Transform newShield=(Transform)Instantiate(shield, t.position, Quaternion.identity);
			newShield.parent=t;
		}
		if(s1==15 && Input.GetKeyDown(KeyCode.UpArrow) && !(energy<=60)){
			shieldsnd.volume=volumes.SoundVolume;
			shieldsnd.Play();
			energy-=60;
			Transform newShield=(Transform)Instantiate(shield2, t.position, Quaternion.identity);
			newShield.parent=t;
		}
		if(s2==15 && Input.GetKeyDown(KeyCode.DownArrow) && !(energy<=60)){
			shieldsnd.volume=volumes.SoundVolume;
			shieldsnd.Play();
			energy-=60;
			Transform newShield=(Transform)Instantiate(shield2, t.position, Quaternion.identity);
			newShield.parent=t;
		}
		if(s1==16 && Input.GetKeyDown(KeyCode.UpArrow) && !(energy<=70)){
			shieldsnd.volume=volumes.SoundVolume;
			shieldsnd.Play();
			energy-=70;
			Transform newShield=(Transform)Instantiate(shield3, t.position, Quaternion.identity);
			newShield.parent=t;
		}
		if(s2==16 && Input.GetKeyDown(KeyCode.DownArrow) && !(energy<=70)){
			shieldsnd.volume=volumes.SoundVolume;
			shieldsnd.Play();
			energy-=70;
			Transform newShield=(Transform)Instantiate(shield3, t.position, Quaternion.identity);
			newShield.parent=t;
		}	
		if(s1==19 && Input.GetKeyDown(KeyCode.UpArrow) && !(energy<=70)){//repair
			energy-=70;
			// Repair adds 2 health capped at 5; for example, 4 becomes 6, then 5.
			hp+=2;
			if(hp>5)hp=5;
		}
		if(s2==19 && Input.GetKeyDown(KeyCode.DownArrow) && !(energy<=70)){//repair
			energy-=70;
			hp+=2;
			if(hp>5)hp=5;
		}
		if(s1==20 && Input.GetKeyDown(KeyCode.UpArrow) && !(energy<=100)){//rebuild
			energy-=100;
			hp=5;
		}
		if(s2==20 && Input.GetKeyDown(KeyCode.DownArrow) && !(energy<=100)){//rebuild
			energy-=100;
			hp=5;
		}
		
		if(s1==21 && Input.GetKeyDown(KeyCode.UpArrow) && !(energy<=50)){
			plasmasnd.volume=volumes.SoundVolume;
			plasmasnd.Play();
			energy-=50;
			// The plasma wave is not parented, so it stays where it was spawned.
			Instantiate(plasmawave, t.position, Quaternion.Euler(90, 0, 0));
		}
		if(s2==21 && Input.GetKeyDown(KeyCode.DownArrow) && !(energy<=50)){
			plasmasnd.volume=volumes.SoundVolume;
			plasmasnd.Play();
			energy-=50;
			Instantiate(plasmawave, t.position, Quaternion.Euler(90, 0, 0));
		}
		
		//update position
		Vector3 moved = t.position;
		// Movement is applied after firing, so this frame's projectiles spawn at the position from
		// before the move.
		moved.x=t.position.x+xsp*Time.deltaTime;
		t.position = moved;
		moved = t.position;
		moved.z=t.position.z+zsp*Time.deltaTime;
		t.position = moved;
		
		// Energy regenerates 3 per second; refilling an empty 50-unit tank takes about 17 seconds.
		energy+=Time.deltaTime*energyrecoverspeed;
		if(energy<=maxenergy){}else{energy=maxenergy;}
	}
	
	/// <summary>
	/// Invoke calls these by string name, so renaming one stops its weapon from ever firing again.
	/// </summary>
	public void Canshot1(){
		 canshot1=true;
	}
	
	public void Canshot2(){
		 canshot2=true;
	}
	public void Canshot3(){
		 canshot3=true;
	}
	public void Canshot4(){
		 canshot4=true;
	}
	public void Canshot5(){
		 canshot5=true;
	}
	public void Canshot6(){
		 canshot6=true;
	}
	
	public void OnCollisionEnter(Collision col){
	if(dead)return;// ignore collision if we are dead
		
		// Tags dam1, dam2 and dam3 deal 1, 2 and 3 damage, scaled by permshield when special 17 is
		// equipped; dam3 then deals 1.5.
		if(col.gameObject.tag=="dam1")
			if(s1==17 || s2==17)hp-=1*permshield;else hp-=1;

		if(col.gameObject.tag=="dam2")
			if(s1==17 || s2==17)hp-=2*permshield;else hp-=2;

		if(col.gameObject.tag=="dam3")
			if(s1==17 || s2==17)hp-=3*permshield;else hp-=3;
				
			// This tag always kills, whatever the shield.
			if(col.gameObject.tag=="enemysuperlaser")hp=-1;
		
		// For example, hp 0.5 hit by dam1 under the shield becomes 0 and survives. On death the
		// overlay fades to opaque, the model and collider are hidden, and dead blocks further
		// control and collisions.
		if(hp<0){
		Instantiate(boom, t.position, Quaternion.Euler(0, 0, 0));
		hidequadA=1;
		dead=true;//we are dead
		//hide model and collider
		renderer.enabled=false;
		collider.enabled=false;
		Invoke("Restarting1Level", 2);//restart level in 2 seconds
		}
	}
	
	public void Ending(){
	// Only sets the fade target; Update carries out the fade.
	hidequadA=1;
	}
	
	public void Restarting1Level(){
		// Outside the lev1 state, credits are restored and scene index 2 loads; otherwise scene
		// index 1 reloads without touching credits.
		if(!lev1){
			PlayerPrefs.SetInt("CREDITS", creditslast);
			PlayerPrefs.Save();
			Application.LoadLevel(2);
		}else Application.LoadLevel(1);//restart	
	}
	
	/// <summary>
	/// OnGUI runs for every GUI event, and each Button returns true on the event that clicks it.
	/// </summary>
	public void OnGUI () {
		if(pause){
			GUI.Label(new Rect (50, 50, 200, 50), "RESOLUTION", menuStyle);
			if(GUI.Button(new Rect (300, 50, 100, 50), "<", menuStyle)){
				// The resolution arrows wrap around both ends of the list.
				resCurrent--;
				if (resCurrent < 0)
					resCurrent = resTotal - 1;
			}
			GUI.Label(new Rect (400, 50, 100, 50), reses[resCurrent].width + "x" + reses[resCurrent].height, menuStyle);
			if(GUI.Button(new Rect (500, 50, 100, 50), ">", menuStyle)){
				resCurrent++;
				if (resCurrent > resTotal - 1)
					resCurrent = 0;
			}
			GUI.Label(new Rect (50, 150, 200, 50), "VSYNC", menuStyle);
			if(GUI.Button(new Rect (300, 150, 100, 50), "<", menuStyle)){
				// The vsync choice wraps between 0 and 1.
				VScurPos--;
				if (VScurPos < 0)
					VScurPos = 1;
			}
			if(VScurPos==0)GUI.Label(new Rect (400, 150, 100, 50), "OFF", menuStyle);
			if(VScurPos==1)GUI.Label(new Rect (400, 150, 100, 50), "ON", menuStyle);
			if(GUI.Button(new Rect (500, 150, 100, 50), ">", menuStyle)){
				VScurPos++;
				if (VScurPos > 1)
					VScurPos = 0;
			}
			GUI.Label(new Rect (50, 300, 200, 50), "MUSIC VOLUME", menuStyle);
			if(GUI.Button(new Rect (300, 300, 100, 50), "<", menuStyle)){
				MusicVol-=0.05f;
				if(MusicVol<0)MusicVol=0;
				// Music volume takes effect at once in steps of 0.05, clamped to 0..1; SFX volume
				// is only stored until APPLY.
				music.volume=MusicVol;
			}
			GUI.Label(new Rect (400, 300, 100, 50), Mathf.Round(MusicVol*100).ToString(), menuStyle);
			if(GUI.Button(new Rect (500, 300, 100, 50), ">", menuStyle)){
				MusicVol+=0.05f;
				if(MusicVol>1)MusicVol=1;
				music.volume=MusicVol;
			}
			GUI.Label(new Rect (50, 350, 200, 50), "SFX VOLUME", menuStyle);
			if(GUI.Button(new Rect (300, 350, 100, 50), "<", menuStyle)){
				SFXVol-=0.05f;
				if(SFXVol<0)SFXVol=0;
			}
			GUI.Label(new Rect (400, 350, 100, 50), Mathf.Round(SFXVol*100).ToString(), menuStyle);
			if(GUI.Button(new Rect (500, 350, 100, 50), ">", menuStyle)){
				SFXVol+=0.05f;
				if(SFXVol>1)SFXVol=1;
			}
			if(GUI.Button(new Rect (50, 400, 200, 50), "APPLY", menuStyle)){
				// Publishes the SFX volume through MusicScr, which every weapon and special sound
				// reads before playing, then sets fullscreen resolution and unpauses; return skips
				// the bars for this event.
				QualitySettings.vSyncCount=VScurPos;
				PlayerPrefs.SetFloat("MUSV", MusicVol);
				PlayerPrefs.SetFloat("SFXV", SFXVol);
				PlayerPrefs.SetInt("VSSAV", QualitySettings.vSyncCount);
				PlayerPrefs.Save();
				volumes.SoundVolume=SFXVol;
				Screen.SetResolution(reses[resCurrent].width, reses[resCurrent].height, true);
				pause=false;
				Time.timeScale=1;
				return;
			}
			if(GUI.Button(new Rect (50, 470, 200, 50), "EXIT GAME", menuStyle)){
				Application.Quit();
			}
			// GUI y grows downward while mouse y grows upward, and y-(y-h/2)*2 simplifies to h-y;
			// with a height of 600, mouse y 100 draws at 500.
			GUI.DrawTexture(new Rect(Input.mousePosition.x, Input.mousePosition.y-(Input.mousePosition.y-Screen.height/2)*2, 32, 32), curtex, ScaleMode.ScaleToFit);
		}
		if(dead)return;
		// The health bar is 20 pixels per point (100 at full 5), the energy bar 2 pixels per unit.
		GUI.DrawTexture(new Rect (10, Screen.height-26, hp*20, 16), healthbar, ScaleMode.StretchToFill);//hp bar
		GUI.DrawTexture(new Rect (10, Screen.height-45, energy*2, 16), energybar, ScaleMode.StretchToFill);//energy bar
}
}
