// The host's part: builds each scene in code with only the objects the scripts look up by name
// and the prefabs they instantiate. Textures are blank placeholders.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Layer numbers handed to Make and Body; the static constructor turns off contacts between
	/// chosen pairs of them.
	/// </summary>
	const int Player = 8, PlayerShots = 9, Enemies = 10, EnemyShots = 11, BossLasers = 12;

	/// <summary>The level script of each level scene (1, 3-25, 27).</summary>
	static readonly Dictionary<int, Type> levels = new Dictionary<int, Type>
	{
		[1] = typeof(Controller), [3] = typeof(ShipSpawnerLevel11), [4] = typeof(SpawnerStage1), [5] = typeof(SpawnerStage2),
		[6] = typeof(SpawnerMarsIntro), [7] = typeof(SpawnerBoss), [8] = typeof(SpawnerStage4), [9] = typeof(SpawnerStage6),
		[10] = typeof(JupiterDialogueSpawner), [11] = typeof(JupiterAcceleratingSpawner), [12] = typeof(JupiterLargeShipSpawner),
		[13] = typeof(WaveLevel), [14] = typeof(BriefingLevel), [15] = typeof(RandomSpawnLevel), [16] = typeof(LongRandomSpawnLevel),
		[17] = typeof(BossWaveSpawner), [18] = typeof(StoryWaveSpawner), [19] = typeof(FinalBossWaveSpawner),
		[20] = typeof(ExtendedWaveSpawner), [21] = typeof(Level53Spawner), [22] = typeof(Level60Narrator), [23] = typeof(Boss3Scr),
		[24] = typeof(Level62Spawner), [25] = typeof(ShipSpawner), [27] = typeof(AmbientShipSpawner),
	};

	/// <summary>Module plane names in ShopScr.Start, in id order (localScale.z is the id).</summary>
	public static readonly string[] Modules =
	{
		"gun1shopplane", "highrapiddoublegunshopplane", "lasergunshopplane", "gun2shopplane", "highradiusdefeatgunshopplane",
		"laserdoublegunshopplane", "smallspincshopplane", "mediumspincshopplane", "largespincshopplane", "smallenergyshopplane",
		"mediumenergyshopplane", "largeenergyshopplane", "warpenginemoduleshopplane", "smallshieldshopplane", "mediumshieldshopplane",
		"largeshieldshopplane", "permanentshieldshopplane", "warpshieldshopplane", "smallregeneratorshopplane",
		"largeregeneratorshopplane", "plasmawaveshopplane",
	};

	/// <summary>The player apart from its own shots; enemies apart from theirs and from each other.</summary>
	static Scenes()
	{
		// Player shots pass through the player's ship and through the shields, which are also on
		// Player, and through each other.
		Physics.IgnoreLayerCollision(Player, PlayerShots);
		Physics.IgnoreLayerCollision(PlayerShots, PlayerShots);
		// Enemies, enemy shots and boss lasers each ignore enemies and enemy shots, so enemy fire
		// never hits enemy ships; boss lasers against boss lasers is not in the list and stays on.
		foreach (int l in new[] { Enemies, EnemyShots, BossLasers })
			foreach (int m in new[] { Enemies, EnemyShots }) Physics.IgnoreLayerCollision(l, m);
		// Boss lasers also pass player shots, so player fire cannot block them.
		Physics.IgnoreLayerCollision(BossLasers, PlayerShots);
	}

	/// <summary>
	/// Scene 0 builds the menu, 2 the hangar and 26 the ending; every other number goes to Level,
	/// which throws for any number outside 1, 3-25 and 27.
	/// </summary>
	public static void Build(int n)
	{
		// Made only when no object named Music exists, so a Music object that outlived the
		// previous load is not doubled.
		if (!GameObject.Find("Music")) { GameObject music = Make("Music", Vector3.zero); Add<MusicScr>(music); Add<AudioSource>(music); }
		GameObject cam = Make("Main Camera", new Vector3(0, 100, 0), "MainCamera");
		// Turning 90 degrees about x points the camera straight down the y axis onto the y = 0
		// plane the objects are placed on, with screen up along +z.
		cam.transform.rotation = Quaternion.Euler(90, 0, 0);
		Add<Camera>(cam);
		if (n == 0) Menu();
		else if (n == 2) Hangar(cam.transform);
		else if (n == 26) Ending();
		else Level(n);
	}

	/// <summary>
	/// The position is set after the parent and is a world position either way; Part relies on this
	/// when it adds the boss's position to each offset.
	/// </summary>
	static GameObject Make(string name, Vector3 position, string tag = "Untagged", int layer = 0, Transform parent = null)
	{
		var go = new GameObject(name) { tag = tag, layer = layer };
		go.transform.parent = parent;
		go.transform.position = position;
		return go;
	}

	static T Add<T>(GameObject go) where T : Component => go.AddComponent<T>();

	/// <summary>
	/// Each call makes a fresh material named after the object, so no two objects share one.
	/// </summary>
	static Renderer Show(GameObject go)
	{
		Renderer r = Add<Renderer>(go);
		r.sharedMaterial = new Material { name = go.name };
		return r;
	}

	/// <summary>
	/// The collider sits at the object's centre with the given radius; trigger makes its contacts
	/// arrive as OnTriggerEnter instead of OnCollisionEnter.
	/// </summary>
	static GameObject Body(string name, Vector3 position, float radius, string tag, int layer, Transform parent = null, bool trigger = false)
	{
		GameObject go = Make(name, position, tag, layer, parent);
		Show(go);
		Collider c = Add<Collider>(go);
		c.radius = radius;
		c.isTrigger = trigger;
		return go;
	}

	static Texture Blank(string name) => new Texture { name = name };

	/// <summary>
	/// Each call builds a separate explosion prefab, so no two script fields share one;
	/// Engine.Prefab takes it out of the scene, so it is neither found nor run until something
	/// instantiates it.
	/// </summary>
	static Transform Boom()
	{
		GameObject go = Make("explosion", Vector3.zero);
		Add<DestScr>(go).killtime = 1.5f;
		Add<ExpVolScr>(go);
		Add<AudioSource>(go);
		return Engine.Prefab(go);
	}

	/// <summary>
	/// boom is set through reflection by field name, so any script type with a public field called
	/// boom fits; for a type without one, GetField returns null and SetValue throws.
	/// </summary>
	static Transform Shot<T>(string name, string tag, int layer) where T : MonoBehaviour
	{
		GameObject go = Body(name, Vector3.zero, 0.5f, tag, layer);
		typeof(T).GetField("boom").SetValue(Add<T>(go), Boom());
		return Engine.Prefab(go);
	}

	/// <summary>
	/// Tag dam1 on EnemyShots, so enemy ships, other enemy shots and boss lasers pass through it;
	/// each call makes a new prefab.
	/// </summary>
	static Transform EnemyBullet() => Shot<Bullet1EnemyScr>("enemybullet", "dam1", EnemyShots);

	static Transform Mine()
	{
		// Tag dam2 and radius 1 on EnemyShots, so enemies pass through mines as they do through
		// enemy bullets.
		GameObject go = Body("mine", Vector3.zero, 1, "dam2", EnemyShots);
		Add<Ship3MineScr>(go).boom = Boom();
		return Engine.Prefab(go);
	}

	/// <summary>Ships 2-6 by number, 7 a platform with two turrets (it spawns at y = -10), 8 a station.</summary>
	static Transform Ship(int n)
	{
		// The platform root gets a renderer but no collider; only its two guns, children at x = -8
		// and 8 and y = 10, can be hit, and they travel with it when it is instantiated.
		if (n == 7)
		{
			GameObject platform = Make("platform", Vector3.zero, "dam3", Enemies);
			Show(platform);
			Add<PlatformScr>(platform);
			foreach (float x in new[] { -8f, 8f })
			{
				var gun = Add<PlatformGunScr>(Body("platformgun", new Vector3(x, 10, 0), 2, "dam3", Enemies, platform.transform));
				gun.boom = Boom();
				gun.bullet = EnemyBullet();
			}
			return Engine.Prefab(platform);
		}
		if (n == 8)
		{
			// The station has no collider, the default tag and layer 0, so it takes part in no
			// contacts.
			GameObject station = Make("station", Vector3.zero);
			Show(station);
			Add<SpaceStScr>(station);
			return Engine.Prefab(station);
		}
		// Ships 2-6 share one body: radius 3, tag dam3, the Enemies layer and a Rigidbody. The
		// default case takes 6 and any number other than 2-5, such as 0 or 9 from ShipNumber.
		GameObject go = Body("ship" + n, Vector3.zero, 3, "dam3", Enemies);
		Add<Rigidbody>(go);
		switch (n)
		{
			case 2: { var s = Add<Ship2EnemyScr>(go); s.boom = Boom(); s.bullet = EnemyBullet(); break; }
			case 3: { var s = Add<Ship3Scr>(go); s.boom = Boom(); s.mine = Mine(); break; }
			case 4: { var s = Add<Ship4Scr>(go); s.boom = Boom(); s.bullet = EnemyBullet(); break; }
			case 5: { var s = Add<Ship5Scr>(go); s.boom = Boom(); s.bullet = EnemyBullet(); break; }
			default: { var s = Add<Ship6Scr>(go); s.boom = Boom(); s.bullet = EnemyBullet(); break; }
		}
		return Engine.Prefab(go);
	}

	/// <summary>Ship prefab by the number or the role in a level script's field name.</summary>
	static int ShipNumber(string field)
	{
		// FirstOrDefault gives '\0' when the name has no digit; otherwise only the first digit
		// counts, so enemyShip4 gives 4 and ship12 gives 1.
		char digit = field.FirstOrDefault(char.IsDigit);
		if (digit != default) return digit - '0';
		// Each role is matched by its name without the final digit, and that digit is the ship:
		// FighterPrefab starts with Fighter, so 2. Order matters: TopOffset3 is tried before Top2,
		// so TopOffsetShip gives 3 while TopShip gives 2. CenterFast before Center and BossShip
		// before Boss work the same way.
		string[] roles = { "TopOffset3", "CenterFast5", "BossShip8", "Top2", "Center4", "Side6", "Far7", "Fighter2", "Cruiser3", "Freighter4", "Scout5", "Drifter6", "Boss7" };
		// First throws when no role fits, so a Transform field on a level script must contain a
		// digit or start with one of these roles.
		string role = roles.First(r => field.StartsWith(r.Substring(0, r.Length - 1)));
		return role[role.Length - 1] - '0';
	}

	static void Menu()
	{
		GameObject go = Make("Overlord", Vector3.zero);
		OverlordScr o = Add<OverlordScr>(go);
		// All five style fields point at the same GUIStyle instance.
		o.buttonStyle = o.titleStyle = o.linkStyle = o.optionStyle = o.textStyle = new GUIStyle();
		o.curtex = Blank("cursor");
		o.helpTexture = Blank("help");
		o.creditsText = "Credits";
		Add<BackgroundScaler>(Make("background", new Vector3(0, -50, 0)));
		Add<StarsScr>(Make("stars", Vector3.zero)).gameObject.AddComponent<ParticleSystem>();
		GameObject station = Make("station", new Vector3(30, 0, 0));
		Show(station);
		Add<SpaceStScr>(station);
	}

	/// <summary>
	/// At y = 90 the quad lies between the level camera at y = 100 and the y = 0 plane.
	/// </summary>
	static void HideQuad() => Show(Make("hidequad", new Vector3(0, 90, 0)));

	static void Level(int n)
	{
		HideQuad();
		GameObject ship = Body("Ship1My", new Vector3(0, 0, -35), 2.5f, "I", Player);
		Add<Rigidbody>(ship);
		Ship1MyScr s = Add<Ship1MyScr>(ship);
		// All four shot prefabs carry tag mybullet on PlayerShots, so none of them touches the
		// ship, its shields or each other.
		s.bullet1 = Shot<BulletScr>("bullet1", "mybullet", PlayerShots);
		s.bullet2 = Shot<Bullet2Scr>("bullet2", "mybullet", PlayerShots);
		s.bullet3 = Shot<Bullet3MyScr>("bullet3", "mybullet", PlayerShots);
		s.bullet5 = Shot<Bullet4Scr>("bullet5", "mybullet", PlayerShots);
		// The laser root has a renderer but no collider; its hits come from the beam children
		// below.
		GameObject laser = Make("laser", Vector3.zero, "laser", PlayerShots);
		Show(laser);
		Add<LaserScr>(laser);
		// Twelve radius-2 spheres at z = -5, -15, ..., -115, 10 units apart, make up the beam,
		// each on PlayerShots with tag laser.
		for (int z = 5; z <= 115; z += 10) Add<Collider>(Make("laserbeam", new Vector3(0, 0, -z), "laser", PlayerShots, laser.transform)).radius = 2;
		s.bullet4 = Engine.Prefab(laser);
		Transform[] shields = new Transform[3];
		// Shield prefabs 1-3 get health 10, 20 and 30.
		for (int i = 0; i < 3; i++)
		{
			GameObject shield = Body("shield" + (i + 1), Vector3.zero, 0.5f, "Untagged", Player);
			Add<Shield1Scr>(shield).health = 10 * (i + 1);
			shields[i] = Engine.Prefab(shield);
		}
		s.shield = shields[0];
		s.shield2 = shields[1];
		s.shield3 = shields[2];
		// The plasma wave is a trigger, so what it meets gets OnTriggerEnter rather than
		// OnCollisionEnter.
		GameObject wave = Body("plasmawave", Vector3.zero, 0.5f, "plasmawave", PlayerShots, null, true);
		Add<PlasmaWaveScr>(wave);
		s.plasmawave = Engine.Prefab(wave);
		s.boom = Boom();
		s.standardGunSoundPrefab = Sound("gunsound");
		s.laserSoundPrefab = Sound("lasersound");
		s.plasmaSoundPrefab = Sound("plasmasound");
		s.shieldSoundPrefab = Sound("shieldsound");
		s.healthbar = Blank("healthbar");
		s.energybar = Blank("energybar");
		s.curtex = Blank("cursor");
		s.menuStyle = new GUIStyle();

		// Bosses 1 and 2 are separate objects beside the level script. Scene 23's script,
		// Boss3Scr, goes onto the boss3 object that Boss3 returns, while every other level gets a
		// bare object named after its script type.
		if (n == 7) Boss1();
		if (n == 17) Boss2();
		GameObject level = n == 23 ? Boss3() : Make(levels[n].Name, Vector3.zero);
		Component script = level.AddComponent(levels[n]);
		var ships = new Dictionary<int, Transform>();
		// Every public field of the level script is filled: GUIStyle fields get a new style,
		// Transform fields a ship prefab picked from the field's name, and other types are left
		// alone. ships makes fields naming the same number share one prefab, so two fields both
		// resolving to 4 get one Transform and Ship(4) runs once.
		foreach (FieldInfo f in levels[n].GetFields())
		{
			if (f.FieldType == typeof(GUIStyle)) f.SetValue(script, new GUIStyle());
			if (f.FieldType != typeof(Transform)) continue;
			int number = ShipNumber(f.Name);
			if (!ships.ContainsKey(number)) ships[number] = Ship(number);
			f.SetValue(script, ships[number]);
		}
	}

	/// <summary>
	/// A prefab holding only an AudioSource, with no clip assigned.
	/// </summary>
	static Transform Sound(string name)
	{
		GameObject go = Make(name, Vector3.zero);
		Add<AudioSource>(go);
		return Engine.Prefab(go);
	}

	/// <summary>
	/// A collider child of the boss at the boss's position plus (x, 0, z); by default it is a dam3
	/// part on the Enemies layer.
	/// </summary>
	static GameObject Part(string name, Transform boss, float x, float z, float radius, string tag = "dam3", int layer = Enemies) =>
		Body(name, boss.position + new Vector3(x, 0, z), radius, tag, layer, boss);

	static void Boss1()
	{
		// Boss 1 sits at z = 38, and its parts' world positions follow from that; for example, the
		// guns end up at (-20, 0, 32) and (20, 0, 32).
		GameObject boss = Make("boss1", new Vector3(0, 0, 38));
		Add<Boss1Scr>(boss);
		Transform b = boss.transform;
		// The centre (radius 6) and the wings at x = -14 and 14 (radius 4) can be hit; the corpus
		// pieces below are shown but have no collider.
		Add<Boss1CenterScr>(Part("center", b, 0, 0, 6)).boom2 = Boom();
		var left = Add<Boss1LeftWingScr>(Part("leftwing", b, -14, 0, 4));
		left.boom = Boom(); left.boom2 = Boom();
		var right = Add<Boss1RightWingScr>(Part("rightwing", b, 14, 0, 4));
		right.boom = Boom(); right.boom2 = Boom();
		Show(Make("leftcorpus", b.position + new Vector3(-24, 0, 4), parent: b));
		Show(Make("rightcorpus", b.position + new Vector3(24, 0, 4), parent: b));
		foreach (var (name, x) in new[] { ("leftgun", -20f), ("rightgun", 20f) })
		{
			var gun = Add<Boss1gunScr>(Part(name, b, x, -6, 2));
			gun.boom = Boom();
			gun.bullet = EnemyBullet();
		}
		// Three radius-8 laser spheres sit 70 units toward -z, at world z = 38 - 70 = -32, close
		// to the player's start at -35. They are on BossLasers with tag enemysuperlaser.
		foreach (var (name, x) in new[] { ("llaser", -20f), ("mlaser", 0f), ("rlaser", 20f) })
			Add<ParticleSystem>(Part(name, b, x, -70, 8, "enemysuperlaser", BossLasers));
	}

	static void Boss2()
	{
		// Boss 2 sits at z = 45. A radius-9 shield and a radius-3 core share its centre, so the
		// core lies inside the shield, and the core holds the shield's transform. Four guns sit 12
		// units out along x and z.
		GameObject boss = Make("boss2", new Vector3(0, 0, 45));
		Add<Boss2Scr>(boss).boom = Boom();
		Transform b = boss.transform;
		GameObject shield = Part("boss2shield", b, 0, 0, 9);
		Add<Boss2ShieldScr>(shield).boom = Boom();
		var core = Add<Boss2MainScr>(Part("boss2core", b, 0, 0, 3));
		core.boom = Boom();
		core.shield = shield.transform;
		foreach (var (x, z) in new[] { (12f, 0f), (-12f, 0f), (0f, 12f), (0f, -12f) })
		{
			var gun = Add<Boss2GunScr>(Part("boss2gun", b, x, z, 2));
			gun.boom = Boom();
			gun.bullet = EnemyBullet();
		}
	}

	static GameObject Boss3()
	{
		// Boss 3 sits at z = 80, with a radius-16 shield at the centre, the mine maker at z = 84
		// and three guns at (x, z) = (-8, 76), (8, 76) and (0, 71). The root gets no script here;
		// Level adds Boss3Scr to it.
		GameObject boss = Make("boss3", new Vector3(0, 0, 80));
		Transform b = boss.transform;
		Add<Boss3ShieldScr>(Part("shield", b, 0, 0, 16)).boom = Boom();
		var maker = Add<Boss3MineMaker>(Part("minemaker", b, 0, 4, 3));
		maker.boom = Boom();
		maker.mine = Mine();
		foreach (var (x, z) in new[] { (-8f, -4f), (8f, -4f), (0f, -9f) })
		{
			var gun = Add<Boss3GunScr>(Part("boss3gun", b, x, z, 2));
			gun.boom = Boom();
			gun.bullet = EnemyBullet();
		}
		return boss;
	}

	/// <summary>Slots on the y = 0 plane seen from 41.23 units: ship and storage slots above z = -13, the shop row below.</summary>
	static void Hangar(Transform cam)
	{
		// Looking straight down from y = 41.23 with a 60-degree field of view on a 1024x768
		// screen, the view spans about 23.8 units each way in z (-31.8 to 15.8) and 31.7 each way
		// in x. From x = -100 it therefore frames the planet and credtext, not the slots near x =
		// 0.
		cam.position = new Vector3(-100, 41.23005f, -8);
		string[] top = { "weapon1", "weapon2", "special1", "special2", "engine1", "engine2", "engine3" };
		string[] middle = { "engine4", "storage1", "storage2", "storage3", "storage4", "storage5", "storage6" };
		// Seven columns sit at x = -21, -14, ..., 21. Slot rows are at z = 6 and -4 and the shop
		// row at z = -22. Each slot is a radius-3 collider with no renderer, and at 7 units apart
		// none overlap.
		for (int i = 0; i < 7; i++)
		{
			Add<Collider>(Make(top[i], new Vector3(-21 + 7 * i, 0, 6))).radius = 3;
			Add<Collider>(Make(middle[i], new Vector3(-21 + 7 * i, 0, -4))).radius = 3;
			Add<Collider>(Make("shop" + (i + 1), new Vector3(-21 + 7 * i, 0, -22))).radius = 3;
		}
		// Module planes wait at z = -500, far outside the view, and carry their id in
		// localScale.z: gun1shopplane gets 1 and plasmawaveshopplane gets 21.
		for (int id = 1; id <= Modules.Length; id++)
			Show(Make(Modules[id - 1], new Vector3(0, 0, -500))).transform.localScale = new Vector3(1, 1, id);
		Make("nullgo", Vector3.zero);
		Add<Light>(Make("lamp", new Vector3(0, 10, 0)));
		Show(Make("errtext", new Vector3(0, 0, 12)));
		Add<TextMesh>(Make("info", new Vector3(0, 0, 14)));
		Add<TextMesh>(Make("credtext", new Vector3(-100, 0, 14)));
		HideQuad();
		Show(Make("planet", new Vector3(-100, -20, 0)));
		ShopScr shop = Add<ShopScr>(Make("Shop", Vector3.zero));
		shop.curtex = Blank("cursor");
		shop.buttonStyle = new GUIStyle();
		// PlanetTexture1-6 and InfoText1-21 are found by name through reflection, so ShopScr needs
		// a public field for each number, or GetField returns null and SetValue throws.
		for (int i = 1; i <= 6; i++) typeof(ShopScr).GetField("PlanetTexture" + i).SetValue(shop, Blank("planet" + i));
		// The info text is the plane name without shopplane; for example, gun1shopplane gives
		// "gun1 module".
		for (int id = 1; id <= Modules.Length; id++) typeof(ShopScr).GetField("InfoText" + id).SetValue(shop, Modules[id - 1].Replace("shopplane", "") + " module");
	}

	static void Ending()
	{
		HideQuad();
		Add<Light>(Make("Directional light", new Vector3(0, 50, 0))).intensity = 0.5f;
		GameObject ship = Body("Ship1My", Vector3.zero, 2.5f, "I", Player);
		Add<ParticleSystem>(ship);
		Ship1MyEndScr s = Add<Ship1MyEndScr>(ship);
		// A trigger of radius 10, so whatever touches it gets OnTriggerEnter.
		GameObject gates = Body("warpgates", Vector3.zero, 10, "Untagged", 0, null, true);
		Add<WarpGatesScr>(gates);
		s.warpgates = Engine.Prefab(gates);
		GameObject nova = Make("supernova", Vector3.zero);
		Add<SupernovaScr1>(nova);
		// supernovacore is a child, so instantiating the supernova prefab brings the core along.
		Add<SupernovaScr>(Make("supernovacore", Vector3.zero, parent: nova.transform));
		s.supernova = Engine.Prefab(nova);
		s.boom = Boom();
		s.labelStyle = new GUIStyle();
	}
}
