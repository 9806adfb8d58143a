/*
 * Runs a ship loadout screen in which item objects are dragged between equipment, storage and shop
 * slots, and each item is identified by its localScale.z rounded to an integer id. Start rebuilds
 * the layout from PlayerPrefs: it stocks the shop slots for the saved location, then reparents
 * owned items onto storage and equipped slots. Update handles right-click selling, left-click
 * buying and the two-click drag, and checks the slot rules through BadConfig every frame. OnGUI
 * switches between the station and shop views and calls SaveConfig before every scene load, so
 * slot contents and credits are written back to PlayerPrefs.
 */
using UnityEngine;

/// <summary>
/// All slot state lives in the scene hierarchy. The code treats a slot as occupied when its
/// Transform has a child, and it reads only GetChild(0), whose localScale.z is the item id used by
/// Update, BadConfig and SaveConfig.
/// </summary>
[System.Serializable]
public class ShopScr : MonoBehaviour
{
	/// <summary>
	/// Saved item ids for the two weapon slots. Start places only ids 1–3 in the first and 4–6 in
	/// the second, so any other saved value leaves that slot empty.
	/// </summary>
	int w1;
	int w2;
	/// <summary>
	/// Saved item ids for the two special slots. Start places ids 14–21 here, and any other value
	/// leaves the slot empty.
	/// </summary>
	int s1;
	int s2;
	/// <summary>
	/// Saved item ids for the four engine slots. Start accepts them only in the range 7–13.
	/// </summary>
	int e1;
	int e2;
	int e3;
	int e4;
	/// <summary>
	/// Saved item ids for the six storage slots. Any id from 1 to 21 is placed; 0 or any other
	/// value leaves the slot empty.
	/// </summary>
	int h1;
	int h2;
	int h3;
	int h4;
	int h5;
	int h6;
	/// <summary>
	/// Ids of the items Start puts in the seven shop slots for the current location, with 0 marking
	/// a slot left empty. For example, location 4 gives 5, 16, 17 and then four zeros.
	/// </summary>
	int m1;
	int m2;
	int m3;
	int m4;
	int m5;
	int m6;
	int m7;
	/// <summary>
	/// Slot transforms found by name in Start. An item is in a slot when it is that slot's child
	/// and sits at the slot's origin.
	/// </summary>
	Transform w1s;
	Transform w2s;
	Transform s1s;
	Transform s2s;
	Transform e1s;
	Transform e2s;
	Transform e3s;
	Transform e4s;
	Transform h1s;
	Transform h2s;
	Transform h3s;
	Transform h4s;
	Transform h5s;
	Transform h6s;
	Transform m1s;
	Transform m2s;
	Transform m3s;
	Transform m4s;
	Transform m5s;
	Transform m6s;
	Transform m7s;
	/// <summary>
	/// One plane object per item type, so each item exists only once in the scene. Placing it in a
	/// second slot moves it out of the first.
	/// </summary>
	Transform gun1sp;
	Transform gun2sp;
	Transform highradiusdefeatgunshopplane;
	Transform highrapiddoublegunshopplane;
	Transform largeenergyshopplane;
	Transform largeregeneratorshopplane;
	Transform largeshieldshopplane;
	Transform largespincshopplane;
	Transform laserdoublegunshopplane;
	Transform lasergunshopplane;
	Transform mediumenergyshopplane;
	Transform mediumshieldshopplane;
	Transform mediumspincshopplane;
	Transform permanentshieldshopplane;
	Transform plasmawaveshopplane;
	Transform smallenergyshopplane;
	Transform smallregeneratorshopplane;
	Transform smallshieldshopplane;
	Transform smallspincshopplane;
	Transform warpenginemoduleshopplane;
	Transform warpshieldshopplane;
	/// <summary>
	/// Reused by the drag pick-up and by the hover text lookup within the same Update, so the hover
	/// lookup overwrites whatever the pick-up stored.
	/// </summary>
	RaycastHit hit;
	/// <summary>
	/// The item following the cursor. It starts as the nullgo object, and it keeps its parent slot
	/// while dragged, so the source slot still counts as occupied until a drop reparents the item.
	/// </summary>
	Transform dragged;
	/// <summary>
	/// True from the click that picks an item up until the click that drops it. While it is set,
	/// selling, buying, starting a new pick-up and the STATION button are all blocked.
	/// </summary>
	bool isdrag = false;
	RaycastHit hit1;
	/// <summary>
	/// Slot the dragged item came from. Its z position decides whether a swap is allowed on the
	/// drop.
	/// </summary>
	Transform firstpos;
	/// <summary>
	/// Used for BadConfig feedback: Update tints the lamp red and shows errtext while the layout
	/// breaks a slot rule, and resets both otherwise.
	/// </summary>
	Light lamp;
	Renderer errtext;
	/// <summary>
	/// Drawn by OnGUI at the mouse position in place of the system cursor, which Start hides.
	/// </summary>
	public Texture curtex;
	public GUIStyle buttonStyle;
	/// <summary>
	/// View state. At 0 OnGUI shows the station buttons and the camera eases toward x = -100; at 1
	/// it shows the shop and the camera eases toward x = 0.
	/// </summary>
	int scr = 0;
	Transform camt;
	float camnewx = 0.0F;
	TextMesh info;
	/// <summary>
	/// Material of the hidequad renderer. Start sets its alpha to 1 and Update fades it toward
	/// hidequadA, which stays 0 in this class. Because sharedMaterial is edited, every renderer
	/// using that material changes with it.
	/// </summary>
	Material hidequad;
	float hidequadA = 0.0F;
	TextMesh credtext;
	/// <summary>
	/// Credit balance loaded in Start and changed by buying and selling. It is shown in credtext
	/// every frame and written back only by SaveConfig.
	/// </summary>
	int credits = 0;
	RaycastHit hit2;
	/// <summary>
	/// Price of the last item looked up. As a field it keeps its value between clicks, so an id
	/// outside 1–21 reuses the previous price.
	/// </summary>
	int cost = 0;
	/// <summary>
	/// Current location, 1–6, from PlayerPrefs. It picks the planet texture, the shop stock, and
	/// the area and travel buttons. Any other value leaves the shop slots empty and shows only the
	/// SHOP button.
	/// </summary>
	int location = 0;
	Material planet;
	/// <summary>
	/// Completion flags, three areas per location. A set flag hides that area's button in OnGUI;
	/// the flags are only read, never written back, in this class.
	/// </summary>
	bool complete1 = false;
	bool complete2 = false;
	bool complete3 = false;
	bool complete21 = false;
	bool complete22 = false;
	bool complete23 = false;
	bool complete31 = false;
	bool complete32 = false;
	bool complete33 = false;
	bool complete41 = false;
	bool complete42 = false;
	bool complete43 = false;
	bool complete51 = false;
	bool complete52 = false;
	bool complete53 = false;
	bool complete61 = false;
	bool complete62 = false;
	bool complete63 = false;
	/// <summary>
	/// Hover descriptions indexed by item id: InfoTextN is shown when the hovered slot holds item
	/// N.
	/// </summary>
	public string InfoText1;
	public string InfoText2;
	public string InfoText3;
	public string InfoText4;
	public string InfoText5;
	public string InfoText6;
	public string InfoText7;
	public string InfoText8;
	public string InfoText9;
	public string InfoText10;
	public string InfoText11;
	public string InfoText12;
	public string InfoText13;
	public string InfoText14;
	public string InfoText15;
	public string InfoText16;
	public string InfoText17;
	public string InfoText18;
	public string InfoText19;
	public string InfoText20;
	public string InfoText21;
	/// <summary>
	/// PlanetTextureN is applied to the planet material when location is N.
	/// </summary>
	public Texture PlanetTexture1;
	public Texture PlanetTexture2;
	public Texture PlanetTexture3;
	public Texture PlanetTexture4;
	public Texture PlanetTexture5;
	public Texture PlanetTexture6;
	
	/// <summary>
	/// Rebuilds the screen from saved state. Order matters: shop stock is placed first and owned
	/// items afterwards, so an owned item that this location also sells is pulled out of its shop
	/// slot, and that shop slot stays empty. Among owned slots, the later assignment wins, in the
	/// order storage, weapons, specials, engines. For example, with STORAGECELL1 = 7 and
	/// ENGINECELL1 = 7, the single smallspincshopplane object ends up in engine1.
	/// </summary>
	public virtual void  Start()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, and no placement branch below matches 0,
		// so a first run starts with empty slots.
		w1 = PlayerPrefs.GetInt("WEAPON1");
		w2 = PlayerPrefs.GetInt("WEAPON2");
		s1 = PlayerPrefs.GetInt("SPECIAL1");
		s2 = PlayerPrefs.GetInt("SPECIAL2");
		
		e1 = PlayerPrefs.GetInt("ENGINECELL1");
		e2 = PlayerPrefs.GetInt("ENGINECELL2");
		e3 = PlayerPrefs.GetInt("ENGINECELL3");
		e4 = PlayerPrefs.GetInt("ENGINECELL4");
		
		h1 = PlayerPrefs.GetInt("STORAGECELL1");
		h2 = PlayerPrefs.GetInt("STORAGECELL2");
		h3 = PlayerPrefs.GetInt("STORAGECELL3");
		h4 = PlayerPrefs.GetInt("STORAGECELL4");
		h5 = PlayerPrefs.GetInt("STORAGECELL5");
		h6 = PlayerPrefs.GetInt("STORAGECELL6");
		
		// Find returns null when no active object has the given name, and calling GetComponent on
		// that result throws. Every object named in these lookups must therefore exist and be
		// active when the scene starts.
		gun1sp = GameObject.Find("gun1shopplane").GetComponent<Transform>();
		gun2sp = GameObject.Find("gun2shopplane").GetComponent<Transform>();
		highradiusdefeatgunshopplane = GameObject.Find("highradiusdefeatgunshopplane").GetComponent<Transform>();
		highrapiddoublegunshopplane = GameObject.Find("highrapiddoublegunshopplane").GetComponent<Transform>();
		largeenergyshopplane = GameObject.Find("largeenergyshopplane").GetComponent<Transform>();
		largeregeneratorshopplane = GameObject.Find("largeregeneratorshopplane").GetComponent<Transform>();
		largeshieldshopplane = GameObject.Find("largeshieldshopplane").GetComponent<Transform>();
		largespincshopplane = GameObject.Find("largespincshopplane").GetComponent<Transform>();
		laserdoublegunshopplane = GameObject.Find("laserdoublegunshopplane").GetComponent<Transform>();
		lasergunshopplane = GameObject.Find("lasergunshopplane").GetComponent<Transform>();
		mediumenergyshopplane = GameObject.Find("mediumenergyshopplane").GetComponent<Transform>();
		mediumshieldshopplane = GameObject.Find("mediumshieldshopplane").GetComponent<Transform>();
		mediumspincshopplane = GameObject.Find("mediumspincshopplane").GetComponent<Transform>();
		permanentshieldshopplane = GameObject.Find("permanentshieldshopplane").GetComponent<Transform>();
		plasmawaveshopplane = GameObject.Find("plasmawaveshopplane").GetComponent<Transform>();
		smallenergyshopplane = GameObject.Find("smallenergyshopplane").GetComponent<Transform>();
		smallregeneratorshopplane = GameObject.Find("smallregeneratorshopplane").GetComponent<Transform>();
		smallshieldshopplane = GameObject.Find("smallshieldshopplane").GetComponent<Transform>();
		smallspincshopplane = GameObject.Find("smallspincshopplane").GetComponent<Transform>();
		warpenginemoduleshopplane = GameObject.Find("warpenginemoduleshopplane").GetComponent<Transform>();
		warpshieldshopplane = GameObject.Find("warpshieldshopplane").GetComponent<Transform>();
		
		// Slot names map to fields: weapon1/2 to w1s/w2s, special to s, engine to e, storage to h
		// and shop to m. Later code tells shop slots apart from the others by these names.
		w1s = GameObject.Find("weapon1").GetComponent<Transform>();
		w2s = GameObject.Find("weapon2").GetComponent<Transform>();
		s1s = GameObject.Find("special1").GetComponent<Transform>();
		s2s = GameObject.Find("special2").GetComponent<Transform>();
		e1s = GameObject.Find("engine1").GetComponent<Transform>();
		e2s = GameObject.Find("engine2").GetComponent<Transform>();
		e3s = GameObject.Find("engine3").GetComponent<Transform>();
		e4s = GameObject.Find("engine4").GetComponent<Transform>();
		h1s = GameObject.Find("storage1").GetComponent<Transform>();
		h2s = GameObject.Find("storage2").GetComponent<Transform>();
		h3s = GameObject.Find("storage3").GetComponent<Transform>();
		h4s = GameObject.Find("storage4").GetComponent<Transform>();
		h5s = GameObject.Find("storage5").GetComponent<Transform>();
		h6s = GameObject.Find("storage6").GetComponent<Transform>();
		m1s = GameObject.Find("shop1").GetComponent<Transform>();
		m2s = GameObject.Find("shop2").GetComponent<Transform>();
		m3s = GameObject.Find("shop3").GetComponent<Transform>();
		m4s = GameObject.Find("shop4").GetComponent<Transform>();
		m5s = GameObject.Find("shop5").GetComponent<Transform>();
		m6s = GameObject.Find("shop6").GetComponent<Transform>();
		m7s = GameObject.Find("shop7").GetComponent<Transform>();
		
		// Gives dragged a non-null starting value before any drag has happened.
		dragged = GameObject.Find("nullgo").GetComponent<Transform>();
		
		// The lamp colour and errtext visibility are both driven every frame from BadConfig in
		// Update.
		lamp = GameObject.Find("lamp").GetComponent<Light>();
		errtext = GameObject.Find("errtext").GetComponent<Renderer>();
		
		
		// The system cursor stays hidden for the whole scene, and OnGUI draws curtex in its place.
		Screen.showCursor = false;

		// Cached so Update can ease its x position between the station and shop views.
		camt = Camera.main.transform;
		
		// Cleared here, and cleared again at the start of each hover lookup in Update.
		info = GameObject.Find("info").GetComponent<TextMesh>();
		info.text = string.Empty;
		
		// Alpha is forced to 1 so the quad starts opaque, and Update fades it from there.
		hidequad = GameObject.Find("hidequad").GetComponent<Renderer>().sharedMaterial;
		Color hidequadColor = hidequad.color;
		hidequadColor.a = 1.0F;
		hidequad.color = hidequadColor;
		
		credits = PlayerPrefs.GetInt("CREDITS");
		
		credtext = GameObject.Find("credtext").GetComponent<TextMesh>();
		// Update rewrites this text every frame. This first write avoids showing stale text before
		// the first Update.
		credtext.text = "CREDITS: "+ credits;
		
		location = PlayerPrefs.GetInt("LOCATION");
		
		// The texture swap below edits the shared material, so it applies to every renderer that
		// shares it. For a location outside 1–6 no branch matches and the texture is left as it
		// was.
		planet = GameObject.Find("planet").GetComponent<Renderer>().sharedMaterial;
		
		if (location == 1)
			planet.mainTexture = PlanetTexture1;
		if (location == 2)
			planet.mainTexture = PlanetTexture2;
		if (location == 3)
			planet.mainTexture = PlanetTexture3;
		if (location == 4)
			planet.mainTexture = PlanetTexture4;
		if (location == 5)
			planet.mainTexture = PlanetTexture5;
		if (location == 6)
			planet.mainTexture = PlanetTexture6;
		
		
		
		// Any positive stored value counts as completed. Missing keys read as 0, so unplayed areas
		// stay available.
		if (PlayerPrefs.GetInt("COMPLETE11") > 0)
			complete1 = true;
		if (PlayerPrefs.GetInt("COMPLETE12") > 0)
			complete2 = true;
		if (PlayerPrefs.GetInt("COMPLETE13") > 0)
			complete3 = true;
		
		if (PlayerPrefs.GetInt("COMPLETE21") > 0)
			complete21 = true;
		if (PlayerPrefs.GetInt("COMPLETE22") > 0)
			complete22 = true;
		if (PlayerPrefs.GetInt("COMPLETE23") > 0)
			complete23 = true;
		
		if (PlayerPrefs.GetInt("COMPLETE31") > 0)
			complete31 = true;
		if (PlayerPrefs.GetInt("COMPLETE32") > 0)
			complete32 = true;
		if (PlayerPrefs.GetInt("COMPLETE33") > 0)
			complete33 = true;
		
		if (PlayerPrefs.GetInt("COMPLETE41") > 0)
			complete41 = true;
		if (PlayerPrefs.GetInt("COMPLETE42") > 0)
			complete42 = true;
		if (PlayerPrefs.GetInt("COMPLETE43") > 0)
			complete43 = true;
		
		if (PlayerPrefs.GetInt("COMPLETE51") > 0)
			complete51 = true;
		if (PlayerPrefs.GetInt("COMPLETE52") > 0)
			complete52 = true;
		if (PlayerPrefs.GetInt("COMPLETE53") > 0)
			complete53 = true;
		
		if (PlayerPrefs.GetInt("COMPLETE61") > 0)
			complete61 = true;
		if (PlayerPrefs.GetInt("COMPLETE62") > 0)
			complete62 = true;
		if (PlayerPrefs.GetInt("COMPLETE63") > 0)
			complete63 = true;
		
		
		// Each location stocks its shop slots in order from shop1, and the mN values record the
		// stocked ids. Shop slots a location does not use keep no child, so hovering or clicking
		// them does nothing.
		if (location == 1)
		{
			m1 = 1;
			m2 = 4;
			m3 = 7;
			m4 = 10;
			m5 = 14;
			
			m6 = 0;
			m7 = 0;
			
			// The position is set before the parent, and assigning Transform.parent keeps the
			// world position, so the item ends up exactly on the slot origin. Every placement in
			// this class uses the same pair of steps.
			gun1sp.position = m1s.TransformPoint( new Vector3(0,0,0) );
			gun1sp.parent = m1s;
			gun2sp.position = m2s.TransformPoint( new Vector3(0,0,0) );
			gun2sp.parent = m2s;
			smallspincshopplane.position = m3s.TransformPoint( new Vector3(0,0,0) );
			smallspincshopplane.parent = m3s;
			smallenergyshopplane.position = m4s.TransformPoint( new Vector3(0,0,0) );
			smallenergyshopplane.parent = m4s;
			smallshieldshopplane.position = m5s.TransformPoint( new Vector3(0,0,0) );
			smallshieldshopplane.parent = m5s;
		}
		if (location == 2)
		{
			m1 = 3;
			m2 = 8;
			m3 = 11;
			m4 = 15;
			
			m5 = 0;
			m6 = 0;
			m7 = 0;
			
			lasergunshopplane.position = m1s.TransformPoint( new Vector3(0,0,0) );
			lasergunshopplane.parent = m1s;
			mediumspincshopplane.position = m2s.TransformPoint( new Vector3(0,0,0) );
			mediumspincshopplane.parent = m2s;
			mediumenergyshopplane.position = m3s.TransformPoint( new Vector3(0,0,0) );
			mediumenergyshopplane.parent = m3s;
			mediumshieldshopplane.position = m4s.TransformPoint( new Vector3(0,0,0) );
			mediumshieldshopplane.parent = m4s;
		}
		if (location == 3)
		{
			m1 = 2;
			m2 = 6;
			m3 = 9;
			m4 = 12;
			m5 = 13;
			m6 = 18;
			m7 = 19;
			
			highrapiddoublegunshopplane.position = m1s.TransformPoint( new Vector3(0,0,0) );
			highrapiddoublegunshopplane.parent = m1s;
			laserdoublegunshopplane.position = m2s.TransformPoint( new Vector3(0,0,0) );
			laserdoublegunshopplane.parent = m2s;
			largespincshopplane.position = m3s.TransformPoint( new Vector3(0,0,0) );
			largespincshopplane.parent = m3s;
			largeenergyshopplane.position = m4s.TransformPoint( new Vector3(0,0,0) );
			largeenergyshopplane.parent = m4s;
			warpenginemoduleshopplane.position = m5s.TransformPoint( new Vector3(0,0,0) );
			warpenginemoduleshopplane.parent = m5s;
			warpshieldshopplane.position = m6s.TransformPoint( new Vector3(0,0,0) );
			warpshieldshopplane.parent = m6s;
			smallregeneratorshopplane.position = m7s.TransformPoint( new Vector3(0,0,0) );
			smallregeneratorshopplane.parent = m7s;
		}
		if (location == 4)
		{
			m1 = 5;
			m2 = 16;
			m3 = 17;
			
			m4 = 0;
			m5 = 0;
			m6 = 0;
			m7 = 0;
			
			highradiusdefeatgunshopplane.position = m1s.TransformPoint( new Vector3(0,0,0) );
			highradiusdefeatgunshopplane.parent = m1s;
			largeshieldshopplane.position = m2s.TransformPoint( new Vector3(0,0,0) );
			largeshieldshopplane.parent = m2s;
			permanentshieldshopplane.position = m3s.TransformPoint( new Vector3(0,0,0) );
			permanentshieldshopplane.parent = m3s;
		}
		if (location == 5)
		{
			m1 = 20;
			
			m2 = 0;
			m3 = 0;
			m4 = 0;
			m5 = 0;
			m6 = 0;
			m7 = 0;
			
			largeregeneratorshopplane.position = m1s.TransformPoint( new Vector3(0,0,0) );
			largeregeneratorshopplane.parent = m1s;
		}
		if (location == 6)
		{
			m1 = 21;
			
			m2 = 0;
			m3 = 0;
			m4 = 0;
			m5 = 0;
			m6 = 0;
			m7 = 0;
			
			plasmawaveshopplane.position = m1s.TransformPoint( new Vector3(0,0,0) );
			plasmawaveshopplane.parent = m1s;
		}
		
		// Storage slots accept every id from 1 to 21. The branches map ids to item objects with
		// the same table the shop stock uses; for example, 10 is smallenergyshopplane and 14 is
		// smallshieldshopplane.
		if (h1 == 1)
		{
			gun1sp.position = h1s.TransformPoint( new Vector3(0,0,0) );
			gun1sp.parent = h1s;
		}
		if (h1 == 2)
		{
			highrapiddoublegunshopplane.position = h1s.TransformPoint( new Vector3(0,0,0) );
			highrapiddoublegunshopplane.parent = h1s;
		}
		if (h1 == 3)
		{
			lasergunshopplane.position = h1s.TransformPoint( new Vector3(0,0,0) );
			lasergunshopplane.parent = h1s;
		}
		if (h1 == 4)
		{
			gun2sp.position = h1s.TransformPoint( new Vector3(0,0,0) );
			gun2sp.parent = h1s;
		}
		if (h1 == 5)
		{
			highradiusdefeatgunshopplane.position = h1s.TransformPoint( new Vector3(0,0,0) );
			highradiusdefeatgunshopplane.parent = h1s;
		}
		if (h1 == 6)
		{
			laserdoublegunshopplane.position = h1s.TransformPoint( new Vector3(0,0,0) );
			laserdoublegunshopplane.parent = h1s;
		}
		if (h1 == 7)
		{
			smallspincshopplane.position = h1s.TransformPoint( new Vector3(0,0,0) );
			smallspincshopplane.parent = h1s;
		}
		if (h1 == 8)
		{
			mediumspincshopplane.position = h1s.TransformPoint( new Vector3(0,0,0) );
			mediumspincshopplane.parent = h1s;
		}
		if (h1 == 9)
		{
			largespincshopplane.position = h1s.TransformPoint( new Vector3(0,0,0) );
			largespincshopplane.parent = h1s;
		}
		if (h1 == 10)
		{
			smallenergyshopplane.position = h1s.TransformPoint( new Vector3(0,0,0) );
			smallenergyshopplane.parent = h1s;
		}
		if (h1 == 11)
		{
			mediumenergyshopplane.position = h1s.TransformPoint( new Vector3(0,0,0) );
			mediumenergyshopplane.parent = h1s;
		}
		if (h1 == 12)
		{
			largeenergyshopplane.position = h1s.TransformPoint( new Vector3(0,0,0) );
			largeenergyshopplane.parent = h1s;
		}
		if (h1 == 13)
		{
			warpenginemoduleshopplane.position = h1s.TransformPoint( new Vector3(0,0,0) );
			warpenginemoduleshopplane.parent = h1s;
		}
		if (h1 == 14)
		{
			smallshieldshopplane.position = h1s.TransformPoint( new Vector3(0,0,0) );
			smallshieldshopplane.parent = h1s;
		}
		if (h1 == 15)
		{
			mediumshieldshopplane.position = h1s.TransformPoint( new Vector3(0,0,0) );
			mediumshieldshopplane.parent = h1s;
		}
		if (h1 == 16)
		{
			largeshieldshopplane.position = h1s.TransformPoint( new Vector3(0,0,0) );
			largeshieldshopplane.parent = h1s;
		}
		if (h1 == 17)
		{
			permanentshieldshopplane.position = h1s.TransformPoint( new Vector3(0,0,0) );
			permanentshieldshopplane.parent = h1s;
		}
		if (h1 == 18)
		{
			warpshieldshopplane.position = h1s.TransformPoint( new Vector3(0,0,0) );
			warpshieldshopplane.parent = h1s;
		}
		if (h1 == 19)
		{
			smallregeneratorshopplane.position = h1s.TransformPoint( new Vector3(0,0,0) );
			smallregeneratorshopplane.parent = h1s;
		}
		if (h1 == 20)
		{
			largeregeneratorshopplane.position = h1s.TransformPoint( new Vector3(0,0,0) );
			largeregeneratorshopplane.parent = h1s;
		}
		if (h1 == 21)
		{
			plasmawaveshopplane.position = h1s.TransformPoint( new Vector3(0,0,0) );
			plasmawaveshopplane.parent = h1s;
		}
		
		// Same id-to-object table for the second storage slot. If it names the same id as the
		// first, this later assignment takes the object and leaves storage1 empty.
		if (h2 == 1)
		{
			gun1sp.position = h2s.TransformPoint( new Vector3(0,0,0) );
			gun1sp.parent = h2s;
		}
		if (h2 == 2)
		{
			highrapiddoublegunshopplane.position = h2s.TransformPoint( new Vector3(0,0,0) );
			highrapiddoublegunshopplane.parent = h2s;
		}
		if (h2 == 3)
		{
			lasergunshopplane.position = h2s.TransformPoint( new Vector3(0,0,0) );
			lasergunshopplane.parent = h2s;
		}
		if (h2 == 4)
		{
			gun2sp.position = h2s.TransformPoint( new Vector3(0,0,0) );
			gun2sp.parent = h2s;
		}
		if (h2 == 5)
		{
			highradiusdefeatgunshopplane.position = h2s.TransformPoint( new Vector3(0,0,0) );
			highradiusdefeatgunshopplane.parent = h2s;
		}
		if (h2 == 6)
		{
			laserdoublegunshopplane.position = h2s.TransformPoint( new Vector3(0,0,0) );
			laserdoublegunshopplane.parent = h2s;
		}
		if (h2 == 7)
		{
			smallspincshopplane.position = h2s.TransformPoint( new Vector3(0,0,0) );
			smallspincshopplane.parent = h2s;
		}
		if (h2 == 8)
		{
			mediumspincshopplane.position = h2s.TransformPoint( new Vector3(0,0,0) );
			mediumspincshopplane.parent = h2s;
		}
		if (h2 == 9)
		{
			largespincshopplane.position = h2s.TransformPoint( new Vector3(0,0,0) );
			largespincshopplane.parent = h2s;
		}
		if (h2 == 10)
		{
			smallenergyshopplane.position = h2s.TransformPoint( new Vector3(0,0,0) );
			smallenergyshopplane.parent = h2s;
		}
		if (h2 == 11)
		{
			mediumenergyshopplane.position = h2s.TransformPoint( new Vector3(0,0,0) );
			mediumenergyshopplane.parent = h2s;
		}
		if (h2 == 12)
		{
			largeenergyshopplane.position = h2s.TransformPoint( new Vector3(0,0,0) );
			largeenergyshopplane.parent = h2s;
		}
		if (h2 == 13)
		{
			warpenginemoduleshopplane.position = h2s.TransformPoint( new Vector3(0,0,0) );
			warpenginemoduleshopplane.parent = h2s;
		}
		if (h2 == 14)
		{
			smallshieldshopplane.position = h2s.TransformPoint( new Vector3(0,0,0) );
			smallshieldshopplane.parent = h2s;
		}
		if (h2 == 15)
		{
			mediumshieldshopplane.position = h2s.TransformPoint( new Vector3(0,0,0) );
			mediumshieldshopplane.parent = h2s;
		}
		if (h2 == 16)
		{
			largeshieldshopplane.position = h2s.TransformPoint( new Vector3(0,0,0) );
			largeshieldshopplane.parent = h2s;
		}
		if (h2 == 17)
		{
			permanentshieldshopplane.position = h2s.TransformPoint( new Vector3(0,0,0) );
			permanentshieldshopplane.parent = h2s;
		}
		if (h2 == 18)
		{
			warpshieldshopplane.position = h2s.TransformPoint( new Vector3(0,0,0) );
			warpshieldshopplane.parent = h2s;
		}
		if (h2 == 19)
		{
			smallregeneratorshopplane.position = h2s.TransformPoint( new Vector3(0,0,0) );
			smallregeneratorshopplane.parent = h2s;
		}
		if (h2 == 20)
		{
			largeregeneratorshopplane.position = h2s.TransformPoint( new Vector3(0,0,0) );
			largeregeneratorshopplane.parent = h2s;
		}
		if (h2 == 21)
		{
			plasmawaveshopplane.position = h2s.TransformPoint( new Vector3(0,0,0) );
			plasmawaveshopplane.parent = h2s;
		}
		
		// The remaining storage slots repeat the table. Each later slot can take an object already
		// placed by an earlier one.
		if (h3 == 1)
		{
			gun1sp.position = h3s.TransformPoint( new Vector3(0,0,0) );
			gun1sp.parent = h3s;
		}
		if (h3 == 2)
		{
			highrapiddoublegunshopplane.position = h3s.TransformPoint( new Vector3(0,0,0) );
			highrapiddoublegunshopplane.parent = h3s;
		}
		if (h3 == 3)
		{
			lasergunshopplane.position = h3s.TransformPoint( new Vector3(0,0,0) );
			lasergunshopplane.parent = h3s;
		}
		if (h3 == 4)
		{
			gun2sp.position = h3s.TransformPoint( new Vector3(0,0,0) );
			gun2sp.parent = h3s;
		}
		if (h3 == 5)
		{
			highradiusdefeatgunshopplane.position = h3s.TransformPoint( new Vector3(0,0,0) );
			highradiusdefeatgunshopplane.parent = h3s;
		}
		if (h3 == 6)
		{
			laserdoublegunshopplane.position = h3s.TransformPoint( new Vector3(0,0,0) );
			laserdoublegunshopplane.parent = h3s;
		}
		if (h3 == 7)
		{
			smallspincshopplane.position = h3s.TransformPoint( new Vector3(0,0,0) );
			smallspincshopplane.parent = h3s;
		}
		if (h3 == 8)
		{
			mediumspincshopplane.position = h3s.TransformPoint( new Vector3(0,0,0) );
			mediumspincshopplane.parent = h3s;
		}
		if (h3 == 9)
		{
			largespincshopplane.position = h3s.TransformPoint( new Vector3(0,0,0) );
			largespincshopplane.parent = h3s;
		}
		if (h3 == 10)
		{
			smallenergyshopplane.position = h3s.TransformPoint( new Vector3(0,0,0) );
			smallenergyshopplane.parent = h3s;
		}
		if (h3 == 11)
		{
			mediumenergyshopplane.position = h3s.TransformPoint( new Vector3(0,0,0) );
			mediumenergyshopplane.parent = h3s;
		}
		if (h3 == 12)
		{
			largeenergyshopplane.position = h3s.TransformPoint( new Vector3(0,0,0) );
			largeenergyshopplane.parent = h3s;
		}
		if (h3 == 13)
		{
			warpenginemoduleshopplane.position = h3s.TransformPoint( new Vector3(0,0,0) );
			warpenginemoduleshopplane.parent = h3s;
		}
		if (h3 == 14)
		{
			smallshieldshopplane.position = h3s.TransformPoint( new Vector3(0,0,0) );
			smallshieldshopplane.parent = h3s;
		}
		if (h3 == 15)
		{
			mediumshieldshopplane.position = h3s.TransformPoint( new Vector3(0,0,0) );
			mediumshieldshopplane.parent = h3s;
		}
		if (h3 == 16)
		{
			largeshieldshopplane.position = h3s.TransformPoint( new Vector3(0,0,0) );
			largeshieldshopplane.parent = h3s;
		}
		if (h3 == 17)
		{
			permanentshieldshopplane.position = h3s.TransformPoint( new Vector3(0,0,0) );
			permanentshieldshopplane.parent = h3s;
		}
		if (h3 == 18)
		{
			warpshieldshopplane.position = h3s.TransformPoint( new Vector3(0,0,0) );
			warpshieldshopplane.parent = h3s;
		}
		if (h3 == 19)
		{
			smallregeneratorshopplane.position = h3s.TransformPoint( new Vector3(0,0,0) );
			smallregeneratorshopplane.parent = h3s;
		}
		if (h3 == 20)
		{
			largeregeneratorshopplane.position = h3s.TransformPoint( new Vector3(0,0,0) );
			largeregeneratorshopplane.parent = h3s;
		}
		if (h3 == 21)
		{
			plasmawaveshopplane.position = h3s.TransformPoint( new Vector3(0,0,0) );
			plasmawaveshopplane.parent = h3s;
		}
		
		if (h4 == 1)
		{
			gun1sp.position = h4s.TransformPoint( new Vector3(0,0,0) );
			gun1sp.parent = h4s;
		}
		if (h4 == 2)
		{
			highrapiddoublegunshopplane.position = h4s.TransformPoint( new Vector3(0,0,0) );
			highrapiddoublegunshopplane.parent = h4s;
		}
		if (h4 == 3)
		{
			lasergunshopplane.position = h4s.TransformPoint( new Vector3(0,0,0) );
			lasergunshopplane.parent = h4s;
		}
		if (h4 == 4)
		{
			gun2sp.position = h4s.TransformPoint( new Vector3(0,0,0) );
			gun2sp.parent = h4s;
		}
		if (h4 == 5)
		{
			highradiusdefeatgunshopplane.position = h4s.TransformPoint( new Vector3(0,0,0) );
			highradiusdefeatgunshopplane.parent = h4s;
		}
		if (h4 == 6)
		{
			laserdoublegunshopplane.position = h4s.TransformPoint( new Vector3(0,0,0) );
			laserdoublegunshopplane.parent = h4s;
		}
		if (h4 == 7)
		{
			smallspincshopplane.position = h4s.TransformPoint( new Vector3(0,0,0) );
			smallspincshopplane.parent = h4s;
		}
		if (h4 == 8)
		{
			mediumspincshopplane.position = h4s.TransformPoint( new Vector3(0,0,0) );
			mediumspincshopplane.parent = h4s;
		}
		if (h4 == 9)
		{
			largespincshopplane.position = h4s.TransformPoint( new Vector3(0,0,0) );
			largespincshopplane.parent = h4s;
		}
		if (h4 == 10)
		{
			smallenergyshopplane.position = h4s.TransformPoint( new Vector3(0,0,0) );
			smallenergyshopplane.parent = h4s;
		}
		if (h4 == 11)
		{
			mediumenergyshopplane.position = h4s.TransformPoint( new Vector3(0,0,0) );
			mediumenergyshopplane.parent = h4s;
		}
		if (h4 == 12)
		{
			largeenergyshopplane.position = h4s.TransformPoint( new Vector3(0,0,0) );
			largeenergyshopplane.parent = h4s;
		}
		if (h4 == 13)
		{
			warpenginemoduleshopplane.position = h4s.TransformPoint( new Vector3(0,0,0) );
			warpenginemoduleshopplane.parent = h4s;
		}
		if (h4 == 14)
		{
			smallshieldshopplane.position = h4s.TransformPoint( new Vector3(0,0,0) );
			smallshieldshopplane.parent = h4s;
		}
		if (h4 == 15)
		{
			mediumshieldshopplane.position = h4s.TransformPoint( new Vector3(0,0,0) );
			mediumshieldshopplane.parent = h4s;
		}
		if (h4 == 16)
		{
			largeshieldshopplane.position = h4s.TransformPoint( new Vector3(0,0,0) );
			largeshieldshopplane.parent = h4s;
		}
		if (h4 == 17)
		{
			permanentshieldshopplane.position = h4s.TransformPoint( new Vector3(0,0,0) );
			permanentshieldshopplane.parent = h4s;
		}
		if (h4 == 18)
		{
			warpshieldshopplane.position = h4s.TransformPoint( new Vector3(0,0,0) );
			warpshieldshopplane.parent = h4s;
		}
		if (h4 == 19)
		{
			smallregeneratorshopplane.position = h4s.TransformPoint( new Vector3(0,0,0) );
			smallregeneratorshopplane.parent = h4s;
		}
		if (h4 == 20)
		{
			largeregeneratorshopplane.position = h4s.TransformPoint( new Vector3(0,0,0) );
			largeregeneratorshopplane.parent = h4s;
		}
		if (h4 == 21)
		{
			plasmawaveshopplane.position = h4s.TransformPoint( new Vector3(0,0,0) );
			plasmawaveshopplane.parent = h4s;
		}
		
		if (h5 == 1)
		{
			gun1sp.position = h5s.TransformPoint( new Vector3(0,0,0) );
			gun1sp.parent = h5s;
		}
		if (h5 == 2)
		{
			highrapiddoublegunshopplane.position = h5s.TransformPoint( new Vector3(0,0,0) );
			highrapiddoublegunshopplane.parent = h5s;
		}
		if (h5 == 3)
		{
			lasergunshopplane.position = h5s.TransformPoint( new Vector3(0,0,0) );
			lasergunshopplane.parent = h5s;
		}
		if (h5 == 4)
		{
			gun2sp.position = h5s.TransformPoint( new Vector3(0,0,0) );
			gun2sp.parent = h5s;
		}
		if (h5 == 5)
		{
			highradiusdefeatgunshopplane.position = h5s.TransformPoint( new Vector3(0,0,0) );
			highradiusdefeatgunshopplane.parent = h5s;
		}
		if (h5 == 6)
		{
			laserdoublegunshopplane.position = h5s.TransformPoint( new Vector3(0,0,0) );
			laserdoublegunshopplane.parent = h5s;
		}
		if (h5 == 7)
		{
			smallspincshopplane.position = h5s.TransformPoint( new Vector3(0,0,0) );
			smallspincshopplane.parent = h5s;
		}
		if (h5 == 8)
		{
			mediumspincshopplane.position = h5s.TransformPoint( new Vector3(0,0,0) );
			mediumspincshopplane.parent = h5s;
		}
		if (h5 == 9)
		{
			largespincshopplane.position = h5s.TransformPoint( new Vector3(0,0,0) );
			largespincshopplane.parent = h5s;
		}
		if (h5 == 10)
		{
			smallenergyshopplane.position = h5s.TransformPoint( new Vector3(0,0,0) );
			smallenergyshopplane.parent = h5s;
		}
		if (h5 == 11)
		{
			mediumenergyshopplane.position = h5s.TransformPoint( new Vector3(0,0,0) );
			mediumenergyshopplane.parent = h5s;
		}
		if (h5 == 12)
		{
			largeenergyshopplane.position = h5s.TransformPoint( new Vector3(0,0,0) );
			largeenergyshopplane.parent = h5s;
		}
		if (h5 == 13)
		{
			warpenginemoduleshopplane.position = h5s.TransformPoint( new Vector3(0,0,0) );
			warpenginemoduleshopplane.parent = h5s;
		}
		if (h5 == 14)
		{
			smallshieldshopplane.position = h5s.TransformPoint( new Vector3(0,0,0) );
			smallshieldshopplane.parent = h5s;
		}
		if (h5 == 15)
		{
			mediumshieldshopplane.position = h5s.TransformPoint( new Vector3(0,0,0) );
			mediumshieldshopplane.parent = h5s;
		}
		if (h5 == 16)
		{
			largeshieldshopplane.position = h5s.TransformPoint( new Vector3(0,0,0) );
			largeshieldshopplane.parent = h5s;
		}
		if (h5 == 17)
		{
			permanentshieldshopplane.position = h5s.TransformPoint( new Vector3(0,0,0) );
			permanentshieldshopplane.parent = h5s;
		}
		if (h5 == 18)
		{
			warpshieldshopplane.position = h5s.TransformPoint( new Vector3(0,0,0) );
			warpshieldshopplane.parent = h5s;
		}
		if (h5 == 19)
		{
			smallregeneratorshopplane.position = h5s.TransformPoint( new Vector3(0,0,0) );
			smallregeneratorshopplane.parent = h5s;
		}
		if (h5 == 20)
		{
			largeregeneratorshopplane.position = h5s.TransformPoint( new Vector3(0,0,0) );
			largeregeneratorshopplane.parent = h5s;
		}
		if (h5 == 21)
		{
			plasmawaveshopplane.position = h5s.TransformPoint( new Vector3(0,0,0) );
			plasmawaveshopplane.parent = h5s;
		}
		
		if (h6 == 1)
		{
			gun1sp.position = h6s.TransformPoint( new Vector3(0,0,0) );
			gun1sp.parent = h6s;
		}
		if (h6 == 2)
		{
			highrapiddoublegunshopplane.position = h6s.TransformPoint( new Vector3(0,0,0) );
			highrapiddoublegunshopplane.parent = h6s;
		}
		if (h6 == 3)
		{
			lasergunshopplane.position = h6s.TransformPoint( new Vector3(0,0,0) );
			lasergunshopplane.parent = h6s;
		}
		if (h6 == 4)
		{
			gun2sp.position = h6s.TransformPoint( new Vector3(0,0,0) );
			gun2sp.parent = h6s;
		}
		if (h6 == 5)
		{
			highradiusdefeatgunshopplane.position = h6s.TransformPoint( new Vector3(0,0,0) );
			highradiusdefeatgunshopplane.parent = h6s;
		}
		if (h6 == 6)
		{
			laserdoublegunshopplane.position = h6s.TransformPoint( new Vector3(0,0,0) );
			laserdoublegunshopplane.parent = h6s;
		}
		if (h6 == 7)
		{
			smallspincshopplane.position = h6s.TransformPoint( new Vector3(0,0,0) );
			smallspincshopplane.parent = h6s;
		}
		if (h6 == 8)
		{
			mediumspincshopplane.position = h6s.TransformPoint( new Vector3(0,0,0) );
			mediumspincshopplane.parent = h6s;
		}
		if (h6 == 9)
		{
			largespincshopplane.position = h6s.TransformPoint( new Vector3(0,0,0) );
			largespincshopplane.parent = h6s;
		}
		if (h6 == 10)
		{
			smallenergyshopplane.position = h6s.TransformPoint( new Vector3(0,0,0) );
			smallenergyshopplane.parent = h6s;
		}
		if (h6 == 11)
		{
			mediumenergyshopplane.position = h6s.TransformPoint( new Vector3(0,0,0) );
			mediumenergyshopplane.parent = h6s;
		}
		if (h6 == 12)
		{
			largeenergyshopplane.position = h6s.TransformPoint( new Vector3(0,0,0) );
			largeenergyshopplane.parent = h6s;
		}
		if (h6 == 13)
		{
			warpenginemoduleshopplane.position = h6s.TransformPoint( new Vector3(0,0,0) );
			warpenginemoduleshopplane.parent = h6s;
		}
		if (h6 == 14)
		{
			smallshieldshopplane.position = h6s.TransformPoint( new Vector3(0,0,0) );
			smallshieldshopplane.parent = h6s;
		}
		if (h6 == 15)
		{
			mediumshieldshopplane.position = h6s.TransformPoint( new Vector3(0,0,0) );
			mediumshieldshopplane.parent = h6s;
		}
		if (h6 == 16)
		{
			largeshieldshopplane.position = h6s.TransformPoint( new Vector3(0,0,0) );
			largeshieldshopplane.parent = h6s;
		}
		if (h6 == 17)
		{
			permanentshieldshopplane.position = h6s.TransformPoint( new Vector3(0,0,0) );
			permanentshieldshopplane.parent = h6s;
		}
		if (h6 == 18)
		{
			warpshieldshopplane.position = h6s.TransformPoint( new Vector3(0,0,0) );
			warpshieldshopplane.parent = h6s;
		}
		if (h6 == 19)
		{
			smallregeneratorshopplane.position = h6s.TransformPoint( new Vector3(0,0,0) );
			smallregeneratorshopplane.parent = h6s;
		}
		if (h6 == 20)
		{
			largeregeneratorshopplane.position = h6s.TransformPoint( new Vector3(0,0,0) );
			largeregeneratorshopplane.parent = h6s;
		}
		if (h6 == 21)
		{
			plasmawaveshopplane.position = h6s.TransformPoint( new Vector3(0,0,0) );
			plasmawaveshopplane.parent = h6s;
		}
		
		// Weapon slot 1 takes only ids 1–3 and weapon slot 2 only ids 4–6. These match the bands
		// BadConfig allows for those slots.
		if (w1 == 1)
		{
			gun1sp.position = w1s.TransformPoint( new Vector3(0,0,0) );
			gun1sp.parent = w1s;
		}
		if (w1 == 2)
		{
			highrapiddoublegunshopplane.position = w1s.TransformPoint( new Vector3(0,0,0) );
			highrapiddoublegunshopplane.parent = w1s;
		}
		if (w1 == 3)
		{
			lasergunshopplane.position = w1s.TransformPoint( new Vector3(0,0,0) );
			lasergunshopplane.parent = w1s;
		}
		
		if (w2 == 4)
		{
			gun2sp.position = w2s.TransformPoint( new Vector3(0,0,0) );
			gun2sp.parent = w2s;
		}
		if (w2 == 5)
		{
			highradiusdefeatgunshopplane.position = w2s.TransformPoint( new Vector3(0,0,0) );
			highradiusdefeatgunshopplane.parent = w2s;
		}
		if (w2 == 6)
		{
			laserdoublegunshopplane.position = w2s.TransformPoint( new Vector3(0,0,0) );
			laserdoublegunshopplane.parent = w2s;
		}
		
		// Special slots accept ids 14–21, the range BadConfig enforces with its lower bound of
		// 13.8.
		if (s1 == 14)
		{
			smallshieldshopplane.position = s1s.TransformPoint( new Vector3(0,0,0) );
			smallshieldshopplane.parent = s1s;
		}
		if (s1 == 15)
		{
			mediumshieldshopplane.position = s1s.TransformPoint( new Vector3(0,0,0) );
			mediumshieldshopplane.parent = s1s;
		}
		if (s1 == 16)
		{
			largeshieldshopplane.position = s1s.TransformPoint( new Vector3(0,0,0) );
			largeshieldshopplane.parent = s1s;
		}
		if (s1 == 17)
		{
			permanentshieldshopplane.position = s1s.TransformPoint( new Vector3(0,0,0) );
			permanentshieldshopplane.parent = s1s;
		}
		if (s1 == 18)
		{
			warpshieldshopplane.position = s1s.TransformPoint( new Vector3(0,0,0) );
			warpshieldshopplane.parent = s1s;
		}
		if (s1 == 19)
		{
			smallregeneratorshopplane.position = s1s.TransformPoint( new Vector3(0,0,0) );
			smallregeneratorshopplane.parent = s1s;
		}
		if (s1 == 20)
		{
			largeregeneratorshopplane.position = s1s.TransformPoint( new Vector3(0,0,0) );
			largeregeneratorshopplane.parent = s1s;
		}
		if (s1 == 21)
		{
			plasmawaveshopplane.position = s1s.TransformPoint( new Vector3(0,0,0) );
			plasmawaveshopplane.parent = s1s;
		}
		
		if (s2 == 14)
		{
			smallshieldshopplane.position = s2s.TransformPoint( new Vector3(0,0,0) );
			smallshieldshopplane.parent = s2s;
		}
		if (s2 == 15)
		{
			mediumshieldshopplane.position = s2s.TransformPoint( new Vector3(0,0,0) );
			mediumshieldshopplane.parent = s2s;
		}
		if (s2 == 16)
		{
			largeshieldshopplane.position = s2s.TransformPoint( new Vector3(0,0,0) );
			largeshieldshopplane.parent = s2s;
		}
		if (s2 == 17)
		{
			permanentshieldshopplane.position = s2s.TransformPoint( new Vector3(0,0,0) );
			permanentshieldshopplane.parent = s2s;
		}
		if (s2 == 18)
		{
			warpshieldshopplane.position = s2s.TransformPoint( new Vector3(0,0,0) );
			warpshieldshopplane.parent = s2s;
		}
		if (s2 == 19)
		{
			smallregeneratorshopplane.position = s2s.TransformPoint( new Vector3(0,0,0) );
			smallregeneratorshopplane.parent = s2s;
		}
		if (s2 == 20)
		{
			largeregeneratorshopplane.position = s2s.TransformPoint( new Vector3(0,0,0) );
			largeregeneratorshopplane.parent = s2s;
		}
		if (s2 == 21)
		{
			plasmawaveshopplane.position = s2s.TransformPoint( new Vector3(0,0,0) );
			plasmawaveshopplane.parent = s2s;
		}
		
		// Engine slots accept ids 7–13, matching the 6.8–13.2 window in BadConfig. Engines are
		// placed last, so they win any duplicate id saved elsewhere.
		if (e1 == 7)
		{
			smallspincshopplane.position = e1s.TransformPoint( new Vector3(0,0,0) );
			smallspincshopplane.parent = e1s;
		}
		if (e1 == 8)
		{
			mediumspincshopplane.position = e1s.TransformPoint( new Vector3(0,0,0) );
			mediumspincshopplane.parent = e1s;
		}
		if (e1 == 9)
		{
			largespincshopplane.position = e1s.TransformPoint( new Vector3(0,0,0) );
			largespincshopplane.parent = e1s;
		}
		if (e1 == 10)
		{
			smallenergyshopplane.position = e1s.TransformPoint( new Vector3(0,0,0) );
			smallenergyshopplane.parent = e1s;
		}
		if (e1 == 11)
		{
			mediumenergyshopplane.position = e1s.TransformPoint( new Vector3(0,0,0) );
			mediumenergyshopplane.parent = e1s;
		}
		if (e1 == 12)
		{
			largeenergyshopplane.position = e1s.TransformPoint( new Vector3(0,0,0) );
			largeenergyshopplane.parent = e1s;
		}
		if (e1 == 13)
		{
			warpenginemoduleshopplane.position = e1s.TransformPoint( new Vector3(0,0,0) );
			warpenginemoduleshopplane.parent = e1s;
		}
		
		if (e2 == 7)
		{
			smallspincshopplane.position = e2s.TransformPoint( new Vector3(0,0,0) );
			smallspincshopplane.parent = e2s;
		}
		if (e2 == 8)
		{
			mediumspincshopplane.position = e2s.TransformPoint( new Vector3(0,0,0) );
			mediumspincshopplane.parent = e2s;
		}
		if (e2 == 9)
		{
			largespincshopplane.position = e2s.TransformPoint( new Vector3(0,0,0) );
			largespincshopplane.parent = e2s;
		}
		if (e2 == 10)
		{
			smallenergyshopplane.position = e2s.TransformPoint( new Vector3(0,0,0) );
			smallenergyshopplane.parent = e2s;
		}
		if (e2 == 11)
		{
			mediumenergyshopplane.position = e2s.TransformPoint( new Vector3(0,0,0) );
			mediumenergyshopplane.parent = e2s;
		}
		if (e2 == 12)
		{
			largeenergyshopplane.position = e2s.TransformPoint( new Vector3(0,0,0) );
			largeenergyshopplane.parent = e2s;
		}
		if (e2 == 13)
		{
			warpenginemoduleshopplane.position = e2s.TransformPoint( new Vector3(0,0,0) );
			warpenginemoduleshopplane.parent = e2s;
		}
		
		if (e3 == 7)
		{
			smallspincshopplane.position = e3s.TransformPoint( new Vector3(0,0,0) );
			smallspincshopplane.parent = e3s;
		}
		if (e3 == 8)
		{
			mediumspincshopplane.position = e3s.TransformPoint( new Vector3(0,0,0) );
			mediumspincshopplane.parent = e3s;
		}
		if (e3 == 9)
		{
			largespincshopplane.position = e3s.TransformPoint( new Vector3(0,0,0) );
			largespincshopplane.parent = e3s;
		}
		if (e3 == 10)
		{
			smallenergyshopplane.position = e3s.TransformPoint( new Vector3(0,0,0) );
			smallenergyshopplane.parent = e3s;
		}
		if (e3 == 11)
		{
			mediumenergyshopplane.position = e3s.TransformPoint( new Vector3(0,0,0) );
			mediumenergyshopplane.parent = e3s;
		}
		if (e3 == 12)
		{
			largeenergyshopplane.position = e3s.TransformPoint( new Vector3(0,0,0) );
			largeenergyshopplane.parent = e3s;
		}
		if (e3 == 13)
		{
			warpenginemoduleshopplane.position = e3s.TransformPoint( new Vector3(0,0,0) );
			warpenginemoduleshopplane.parent = e3s;
		}
		
		if (e4 == 7)
		{
			smallspincshopplane.position = e4s.TransformPoint( new Vector3(0,0,0) );
			smallspincshopplane.parent = e4s;
		}
		if (e4 == 8)
		{
			mediumspincshopplane.position = e4s.TransformPoint( new Vector3(0,0,0) );
			mediumspincshopplane.parent = e4s;
		}
		if (e4 == 9)
		{
			largespincshopplane.position = e4s.TransformPoint( new Vector3(0,0,0) );
			largespincshopplane.parent = e4s;
		}
		if (e4 == 10)
		{
			smallenergyshopplane.position = e4s.TransformPoint( new Vector3(0,0,0) );
			smallenergyshopplane.parent = e4s;
		}
		if (e4 == 11)
		{
			mediumenergyshopplane.position = e4s.TransformPoint( new Vector3(0,0,0) );
			mediumenergyshopplane.parent = e4s;
		}
		if (e4 == 12)
		{
			largeenergyshopplane.position = e4s.TransformPoint( new Vector3(0,0,0) );
			largeenergyshopplane.parent = e4s;
		}
		if (e4 == 13)
		{
			warpenginemoduleshopplane.position = e4s.TransformPoint( new Vector3(0,0,0) );
			warpenginemoduleshopplane.parent = e4s;
		}
		
		
	}

	/// <summary>
	/// Runs once per frame in a fixed order: fade, sell, buy, drag pick-up or drop, drag follow,
	/// rule check, camera easing, hover text and credit display. The buy step can return early,
	/// which skips every later step for that frame.
	/// </summary>
	public virtual void  Update()
	{
		// Lerp with Time.deltaTime moves alpha a fraction of the remaining gap each frame. At 60
		// fps the first frame takes 1 to about 0.983, so the fade slows as it nears the target and
		// its speed depends on frame rate.
		Color hidequadColor = hidequad.color;
		hidequadColor.a = Mathf.Lerp(hidequad.color.a, hidequadA, Time.deltaTime); 
		hidequad.color = hidequadColor;
		
		
		// Right click sells from slots whose z is above -13, the side opposite the buying check
		// below. Selling is blocked while dragging, so the item in hand cannot be sold.
		if (Input.GetMouseButtonDown(1) && !isdrag)
		{
			// Rays reach 100 units. A miss, or a hit on a slot with no child, does nothing.
			if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit2, 100))
			{
				// The childCount test guards every GetChild(0) call below against an empty slot.
				if (hit2.transform.position.z > -13 && hit2.transform.childCount > 0)
				{
					// Prices are keyed by the item id rounded from localScale.z. The same table is
					// repeated for buying.
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 1)
						cost = 10000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 2)
						cost = 70000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 3)
						cost = 100000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 4)
						cost = 50000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 5)
						cost = 150000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 6)
						cost = 200000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 7)
						cost = 30000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 8)
						cost = 40000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 9)
						cost = 60000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 10)
						cost = 100000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 11)
						cost = 150000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 12)
						cost = 250000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 13)
						cost = 1000000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 14)
						cost = 50000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 15)
						cost = 60000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 16)
						cost = 90000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 17)
						cost = 500000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 18)
						cost = 5000000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 19)
						cost = 150000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 20)
						cost = 300000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 21)
						cost = 1500000;
					
					
					
					// Selling pays half the price, truncated to int. For example, id 7 is priced
					// at 30000 and sells for 15000.
					credits = (int) (credits + cost * 0.5F);
					
					
					
					// The sold item is pushed 500 units along -z and detached, leaving its slot
					// empty; the object is moved, not destroyed. DetachChildren releases every
					// child of the slot, and the code places only one item per slot.
					Vector3 soldPosition = hit2.transform.GetChild(0).position;
					soldPosition.z -= 500;
					hit2.transform.GetChild(0).position = soldPosition;
					hit2.transform.DetachChildren();
				}
			}
		}	
		
		// Left click on an occupied slot below z = -13 charges the price. The pick-up step further
		// down then runs in the same frame, so paying and picking up happen on one click.
		if (Input.GetMouseButtonDown(0) && !isdrag)
		{
			if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit2, 100))
			{
				// This is the reverse of the sell test, so the same slot can be bought from but
				// not sold from.
				if (hit2.transform.position.z < -13 && hit2.transform.childCount > 0)
				{
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 1)
						cost = 10000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 2)
						cost = 70000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 3)
						cost = 100000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 4)
						cost = 50000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 5)
						cost = 150000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 6)
						cost = 200000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 7)
						cost = 30000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 8)
						cost = 40000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 9)
						cost = 60000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 10)
						cost = 100000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 11)
						cost = 150000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 12)
						cost = 250000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 13)
						cost = 1000000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 14)
						cost = 50000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 15)
						cost = 60000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 16)
						cost = 90000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 17)
						cost = 500000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 18)
						cost = 5000000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 19)
						cost = 150000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 20)
						cost = 300000;
					if (Mathf.Round(hit2.transform.GetChild(0).localScale.z) == 21)
						cost = 1500000;
					
					// Insufficient credits end Update for this frame, so the pick-up below never
					// runs and the item stays in its slot. For example, 20000 credits against a
					// 30000 price returns with nothing changed. The camera easing, hover text and
					// credit display are also skipped for that one frame.
					if (credits - cost < 0)
						return;
					
					// The new balance is shown at the end of this Update but reaches PlayerPrefs
					// only when SaveConfig runs before a scene load.
					credits -= cost;
				}
			}
		}	
		
		// Pick-up and drop alternate on successive left clicks. The else branch means a drop can
		// never happen on the same click as the pick-up.
		if (Input.GetMouseButtonDown(0))
		{
			if (!isdrag)
			{
				if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 100))
				{
					// Only the first child is taken. The item keeps its parent until it is
					// dropped, so during the drag the source slot still reports childCount 1, and
					// both BadConfig and SaveConfig see that.
					if (hit.transform.childCount > 0)
					{
						dragged = hit.transform.GetChild(0);
						firstpos = hit.transform;
						isdrag = true;
					}
				}
			}
			else
			{
				// The drop uses its own hit1, so the source recorded in firstpos is not disturbed.
				if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit1, 100))
				{
					// Slots named shop1 to shop7 are never valid drop targets. Clicking one while
					// dragging is ignored and the drag continues.
					if (hit1.transform.name != "shop1" && hit1.transform.name != "shop2" && hit1.transform.name != "shop3" && hit1.transform.name != "shop4" && hit1.transform.name != "shop5" && hit1.transform.name != "shop6" && hit1.transform.name != "shop7")
					{
						// An empty target simply takes the item. Reparenting removes it from its
						// source slot, which becomes empty.
						if (hit1.transform.childCount == 0)
						{
							
							dragged.position = hit1.transform.TransformPoint( new Vector3(0,0,0) );
							dragged.parent = hit1.transform;
							isdrag = false;
						}
						else
						{
							// An occupied target swaps only when the item came from a slot above z
							// = -13; the target's item then goes back to firstpos. Dropping on the
							// source slot itself also lands here and puts the item back unchanged,
							// because GetChild(0) is then the dragged item. An item taken from a
							// slot below -13 cannot be swapped, so that click is ignored and the
							// drag continues.
							if (firstpos.position.z > -13)
							{
								dragged.position = hit1.transform.TransformPoint( new Vector3(0,0,0) );
								dragged.parent = hit1.transform;
								// After the reparent above, the target holds two children, and
								// index 0 is still its original item, which this moves to the
								// source slot.
								hit1.transform.GetChild(0).position = firstpos.TransformPoint( new Vector3(0,0,0) );
								hit1.transform.GetChild(0).parent = firstpos;
								isdrag = false;
							}
						}
					}
				}
			}
			
		}
		
		// The z of 41.23005 is the distance in front of the camera that ScreenToWorldPoint uses,
		// so the item follows the cursor on a plane at that depth.
		if (isdrag)
			dragged.position = Camera.main.ScreenToWorldPoint( new Vector3(Input.mousePosition.x, Input.mousePosition.y, 41.23005F) );
		
		
		// The rule check runs every frame, so the lamp and error text react at once to each
		// pick-up or drop.
		if (BadConfig() == true)
		{
			lamp.color = new Color(1,0,0,1);
			errtext.enabled = true;
		}
		else
		{
			lamp.color = new Color(1,1,1,1);
			errtext.enabled = false;
		}
		
		
		// Both branches ease the camera x with the factor deltaTime*8. At 60 fps that is about
		// 0.133, so moving from -100 toward 0, the first frame lands near -86.7.
		if (scr == 1)
		{
			camnewx = Mathf.Lerp(camt.position.x, 0, Time.deltaTime*8);
			Vector3 camPosition = camt.position;
			camPosition.x = camnewx;
			camt.position = camPosition;
		}
		else
		{
			camnewx = Mathf.Lerp(camt.position.x, -100, Time.deltaTime*8);
			Vector3 camPosition = camt.position;
			camPosition.x = camnewx;
			camt.position = camPosition;
		}
		
		
		// Cleared first, so the text disappears when the cursor leaves an occupied collider.
		info.text = string.Empty;
		
		// The hover test reuses hit, overwriting the value set by a pick-up earlier in this frame.
		// Ids outside 1–21 leave the text empty.
		if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 100))
		{
			if (hit.transform.childCount > 0)
			{
				if (Mathf.Round(hit.transform.GetChild(0).localScale.z) == 1)
					info.text = InfoText1;
				if (Mathf.Round(hit.transform.GetChild(0).localScale.z) == 2)
					info.text = InfoText2;
				if (Mathf.Round(hit.transform.GetChild(0).localScale.z) == 3)
					info.text = InfoText3;
				if (Mathf.Round(hit.transform.GetChild(0).localScale.z) == 4)
					info.text = InfoText4;
				if (Mathf.Round(hit.transform.GetChild(0).localScale.z) == 5)
					info.text = InfoText5;
				if (Mathf.Round(hit.transform.GetChild(0).localScale.z) == 6)
					info.text = InfoText6;
				if (Mathf.Round(hit.transform.GetChild(0).localScale.z) == 7)
					info.text = InfoText7;
				if (Mathf.Round(hit.transform.GetChild(0).localScale.z) == 8)
					info.text = InfoText8;
				if (Mathf.Round(hit.transform.GetChild(0).localScale.z) == 9)
					info.text = InfoText9;
				if (Mathf.Round(hit.transform.GetChild(0).localScale.z) == 10)
					info.text = InfoText10;
				if (Mathf.Round(hit.transform.GetChild(0).localScale.z) == 11)
					info.text = InfoText11;
				if (Mathf.Round(hit.transform.GetChild(0).localScale.z) == 12)
					info.text = InfoText12;
				if (Mathf.Round(hit.transform.GetChild(0).localScale.z) == 13)
					info.text = InfoText13;
				if (Mathf.Round(hit.transform.GetChild(0).localScale.z) == 14)
					info.text = InfoText14;
				if (Mathf.Round(hit.transform.GetChild(0).localScale.z) == 15)
					info.text = InfoText15;
				if (Mathf.Round(hit.transform.GetChild(0).localScale.z) == 16)
					info.text = InfoText16;
				if (Mathf.Round(hit.transform.GetChild(0).localScale.z) == 17)
					info.text = InfoText17;
				if (Mathf.Round(hit.transform.GetChild(0).localScale.z) == 18)
					info.text = InfoText18;
				if (Mathf.Round(hit.transform.GetChild(0).localScale.z) == 19)
					info.text = InfoText19;
				if (Mathf.Round(hit.transform.GetChild(0).localScale.z) == 20)
					info.text = InfoText20;
				if (Mathf.Round(hit.transform.GetChild(0).localScale.z) == 21)
					info.text = InfoText21;
				
			}
		}	
		
		// Refreshed every frame, so buying and selling show at once.
		credtext.text = "CREDITS: "+ credits;
	}

	/// <summary>
	/// IMGUI may call this several times per frame, and a button returns true only on the event
	/// where it is clicked. Every scene change goes through SaveConfig first. The cursor texture is
	/// drawn after the buttons with y converted from bottom-up input coordinates to top-down GUI
	/// ones: y - (y - h/2)*2 equals h - y, so with a screen height of 600, a mouse y of 100 draws
	/// at 500.
	/// </summary>
	public virtual void  OnGUI()
	{
		// Station view: SHOP switches to the shop view, and the current location's area buttons
		// hide once their completion flag is set.
		if (scr == 0)
		{
			if (GUI.Button(new Rect(Screen.width-110,Screen.height-80,100,50), "SHOP", buttonStyle)) scr = 1;
			
			if (location == 1)
			{
				// Short-circuit order matters here. When the area is complete, GUI.Button is never
				// called, so the button is neither drawn nor clickable.
				if (!complete1 && GUI.Button(new Rect(Screen.width-110,Screen.height-360,100,50), "AREA 1", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(3);
				}
				if (!complete2 && GUI.Button(new Rect(Screen.width-110,Screen.height-300,100,50), "AREA 2", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(4);
				}
				if (!complete3 && GUI.Button(new Rect(Screen.width-110,Screen.height-240,100,50), "AREA 3", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(5);
				}
			}
			// Area scene indices come in threes per location. Location 1 uses 3, 4 and 5, location
			// 2 uses 7, 8 and 9, and so on, four apart, up to 23, 24 and 25 for location 6.
			if (location == 2)
			{
				if (!complete21 && GUI.Button(new Rect(Screen.width-110,Screen.height-360,100,50), "AREA 1", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(7);
				}
				if (!complete22 && GUI.Button(new Rect(Screen.width-110,Screen.height-300,100,50), "AREA 2", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(8);
				}
				if (!complete23 && GUI.Button(new Rect(Screen.width-110,Screen.height-240,100,50), "AREA 3", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(9);
				}
			}
			if (location == 3)
			{
				if (!complete31 && GUI.Button(new Rect(Screen.width-110,Screen.height-360,100,50), "AREA 1", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(11);
				}
				if (!complete32 && GUI.Button(new Rect(Screen.width-110,Screen.height-300,100,50), "AREA 2", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(12);
				}
				if (!complete33 && GUI.Button(new Rect(Screen.width-110,Screen.height-240,100,50), "AREA 3", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(13);
				}
			}
			if (location == 4)
			{
				if (!complete41 && GUI.Button(new Rect(Screen.width-110,Screen.height-360,100,50), "AREA 1", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(15);
				}
				if (!complete42 && GUI.Button(new Rect(Screen.width-110,Screen.height-300,100,50), "AREA 2", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(16);
				}
				if (!complete43 && GUI.Button(new Rect(Screen.width-110,Screen.height-240,100,50), "AREA 3", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(17);
				}
			}
			if (location == 5)
			{
				if (!complete51 && GUI.Button(new Rect(Screen.width-110,Screen.height-360,100,50), "AREA 1", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(19);
				}
				if (!complete52 && GUI.Button(new Rect(Screen.width-110,Screen.height-300,100,50), "AREA 2", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(20);
				}
				if (!complete53 && GUI.Button(new Rect(Screen.width-110,Screen.height-240,100,50), "AREA 3", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(21);
				}
			}
			if (location == 6)
			{
				if (!complete61 && GUI.Button(new Rect(Screen.width-110,Screen.height-360,100,50), "AREA 1", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(23);
				}
				if (!complete62 && GUI.Button(new Rect(Screen.width-110,Screen.height-300,100,50), "AREA 2", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(24);
				}
				if (!complete63 && GUI.Button(new Rect(Screen.width-110,Screen.height-240,100,50), "AREA 3", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(25);
				}
			}
			
			//ПЕРЕХОД МЕЖДУ ПЛАНЕТАМИ
			if (location == 1)
			{
				// The travel buttons load neighbouring locations in sequence: EARTH loads 1, MARS
				// 6, JUPITER 10, SATURN 14, URANUS 18 and NEPTUNE 22. After MARS each index is
				// four apart, with the three area indices between.
				if (GUI.Button(new Rect(10,Screen.height-80,150,50), "MARS >>>", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(6);
				}
			}
			if (location == 2)
			{
				if (GUI.Button(new Rect(10,Screen.height-80,160,50), "<<< EARTH", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(1);
				}
				// The second travel button sits to the right of the first. Its x offset and width
				// vary per location to fit the label.
				if (GUI.Button(new Rect(200,Screen.height-80,200,50), "JUPITER >>>", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(10);
				}
			}
			if (location == 3)
			{
				if (GUI.Button(new Rect(10,Screen.height-80,200,50), "<<< MARS", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(6);
				}
				if (GUI.Button(new Rect(220,Screen.height-80,200,50), "SATURN >>>", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(14);
				}
			}
			if (location == 4)
			{
				if (GUI.Button(new Rect(10,Screen.height-80,200,50), "<<< JUPITER", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(10);
				}
				if (GUI.Button(new Rect(220,Screen.height-80,200,50), "URANUS >>>", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(18);
				}
			}
			if (location == 5)
			{
				if (GUI.Button(new Rect(10,Screen.height-80,200,50), "<<< SATURN", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(14);
				}
				if (GUI.Button(new Rect(220,Screen.height-80,200,50), "NEPTUNE >>>", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(22);
				}
			}
			if (location == 6)
			{
				if (GUI.Button(new Rect(10,Screen.height-80,200,50), "<<< URANUS", buttonStyle))
				{
					SaveConfig();
					Application.LoadLevel(18);
				}
				// WARP GATES needs a special slot holding id 18 and an engine slot holding id 13,
				// checked only after the click. If either is missing, the click does nothing and
				// no save happens. The nested ifs sit after the button, so the button is always
				// drawn.
				if (GUI.Button(new Rect(260,Screen.height-80,270,50), "WARP GATES >>>", buttonStyle))
					if ((s1s.childCount > 0 && Mathf.Round(s1s.GetChild(0).localScale.z) == 18) || (s2s.childCount > 0 && Mathf.Round(s2s.GetChild(0).localScale.z) == 18))
					if ((e1s.childCount > 0 && Mathf.Round(e1s.GetChild(0).localScale.z) == 13)
					|| (e2s.childCount > 0 && Mathf.Round(e2s.GetChild(0).localScale.z) == 13)
					|| (e3s.childCount > 0 && Mathf.Round(e3s.GetChild(0).localScale.z) == 13)
					|| (e4s.childCount > 0 && Mathf.Round(e4s.GetChild(0).localScale.z) == 13))
				{
					SaveConfig();
					Application.LoadLevel(26);
				}
			}
		}
		
		
		// Shop view: STATION returns only while BadConfig is false and nothing is being dragged,
		// so the player cannot leave with a broken layout or an item in hand.
		if (scr == 1)
		{
			if (GUI.Button(new Rect(Screen.width-120,Screen.height-80,100,50), "STATION", buttonStyle))
				if (BadConfig() == false && !isdrag) scr = 0;
		}
		
		//ВЫВОД КУРСОРА 
		GUI.DrawTexture(new Rect(Input.mousePosition.x, Input.mousePosition.y - (Input.mousePosition.y - Screen.height/2)*2 , 32, 32 ), curtex, ScaleMode.ScaleToFit, true, 0);
		
	}
	
	/// <summary>
	/// Writes each equipment and storage slot's item id, or 0 when empty, plus credits, then
	/// flushes. The id is the child's localScale.z cast to int, which truncates, so a scale of 7.0
	/// stores 7. Shop slots, location and completion flags are not written, and Start restocks the
	/// shop from location each time. An item still being dragged is saved under its source slot,
	/// since its parent has not changed.
	/// </summary>
	public virtual void  SaveConfig()
	{
		
		// The 0 written for an empty slot is the value Start reads back as no item.
		if (w1s.childCount > 0)
			PlayerPrefs.SetInt("WEAPON1", (int) w1s.GetChild(0).localScale.z);
		else 
			PlayerPrefs.SetInt("WEAPON1", 0);
		if (w2s.childCount > 0)
			PlayerPrefs.SetInt("WEAPON2", (int) w2s.GetChild(0).localScale.z);
		else 
			PlayerPrefs.SetInt("WEAPON2", 0);
		if (s1s.childCount > 0)
			PlayerPrefs.SetInt("SPECIAL1", (int) s1s.GetChild(0).localScale.z);
		else 
			PlayerPrefs.SetInt("SPECIAL1", 0);
		if (s2s.childCount > 0)
			PlayerPrefs.SetInt("SPECIAL2", (int) s2s.GetChild(0).localScale.z);
		else 
			PlayerPrefs.SetInt("SPECIAL2", 0);
		if (e1s.childCount > 0)
			PlayerPrefs.SetInt("ENGINECELL1", (int) e1s.GetChild(0).localScale.z);
		else 
			PlayerPrefs.SetInt("ENGINECELL1", 0);
		if (e2s.childCount > 0)
			PlayerPrefs.SetInt("ENGINECELL2", (int) e2s.GetChild(0).localScale.z);
		else 
			PlayerPrefs.SetInt("ENGINECELL2", 0);
		if (e3s.childCount > 0)
			PlayerPrefs.SetInt("ENGINECELL3", (int) e3s.GetChild(0).localScale.z);
		else 
			PlayerPrefs.SetInt("ENGINECELL3", 0);
		if (e4s.childCount > 0)
			PlayerPrefs.SetInt("ENGINECELL4", (int) e4s.GetChild(0).localScale.z);
		else 
			PlayerPrefs.SetInt("ENGINECELL4", 0);
		if (h1s.childCount > 0)
			PlayerPrefs.SetInt("STORAGECELL1", (int) h1s.GetChild(0).localScale.z);
		else 
			PlayerPrefs.SetInt("STORAGECELL1", 0);
		if (h2s.childCount > 0)
			PlayerPrefs.SetInt("STORAGECELL2", (int) h2s.GetChild(0).localScale.z);
		else 
			PlayerPrefs.SetInt("STORAGECELL2", 0);
		if (h3s.childCount > 0)
			PlayerPrefs.SetInt("STORAGECELL3", (int) h3s.GetChild(0).localScale.z);
		else 
			PlayerPrefs.SetInt("STORAGECELL3", 0);
		if (h4s.childCount > 0)
			PlayerPrefs.SetInt("STORAGECELL4", (int) h4s.GetChild(0).localScale.z);
		else 
			PlayerPrefs.SetInt("STORAGECELL4", 0);
		if (h5s.childCount > 0)
			PlayerPrefs.SetInt("STORAGECELL5", (int) h5s.GetChild(0).localScale.z);
		else 
			PlayerPrefs.SetInt("STORAGECELL5", 0);
		if (h6s.childCount > 0)
			PlayerPrefs.SetInt("STORAGECELL6", (int) h6s.GetChild(0).localScale.z);
		else 
			PlayerPrefs.SetInt("STORAGECELL6", 0);
		
		// Credits reach PlayerPrefs only through this write, so buying and selling in this scene
		// persist only when a scene change calls SaveConfig.
		PlayerPrefs.SetInt("CREDITS", credits);
		
		// Writes pending PlayerPrefs to storage before Application.LoadLevel switches scenes.
		PlayerPrefs.Save();
		
	}
	
	/// <summary>
	/// Returns true when an equipped item sits in a slot of the wrong kind, using localScale.z
	/// bands with 0.2 margins around the integer ids: weapon 1 up to 3.4, weapon 2 from 3.8 to 6.2,
	/// specials from 13.8, engines from 6.8 to 13.2. Empty slots and all storage slots pass. For
	/// example, smallshieldshopplane (id 14) dropped into engine1 gives 14 &gt; 13.2, so the lamp
	/// turns red and STATION is refused.
	/// </summary>
	public virtual bool  BadConfig()
	{
		
		// Weapon 1 has only an upper bound, so any id up to 3 passes.
		if (w1s.childCount > 0)
			if (w1s.GetChild(0).localScale.z > 3.4F) return true;
		if (w2s.childCount > 0)
			if (w2s.GetChild(0).localScale.z < 3.8F || w2s.GetChild(0).localScale.z > 6.2F) return true;
		// Specials have only a lower bound, so every id from 14 upward passes.
		if (s1s.childCount > 0)
			if (s1s.GetChild(0).localScale.z < 13.8F) return true;
		if (s2s.childCount > 0)
			if (s2s.GetChild(0).localScale.z < 13.8F) return true;
		if (e1s.childCount > 0)
			if (e1s.GetChild(0).localScale.z < 6.8F || e1s.GetChild(0).localScale.z > 13.2F) return true;
		if (e2s.childCount > 0)
			if (e2s.GetChild(0).localScale.z < 6.8F || e2s.GetChild(0).localScale.z > 13.2F) return true;
		if (e3s.childCount > 0)
			if (e3s.GetChild(0).localScale.z < 6.8F || e3s.GetChild(0).localScale.z > 13.2F) return true;
		if (e4s.childCount > 0)
			if (e4s.GetChild(0).localScale.z < 6.8F || e4s.GetChild(0).localScale.z > 13.2F) return true;
		
		// Reached only when every occupied checked slot is within its band.
		return false;
	}
}
