/*
 * Checks enemy ships, mines, platforms and the three bosses by spawning or finding them, shooting
 * them a set number of times, and then reading Ship.credits, the player's hp and which parts
 * survive. Scene 25 serves as an empty field once its spawner's object is destroyed, while the
 * kept ShipSpawner reference still supplies the prefabs for Enemy.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class EnemyTests
{
	/// <summary>
	/// Set by Quiet, so Enemy works only after Quiet has run in the same test.
	/// </summary>
	static ShipSpawner spawner;
	/// <summary>
	/// The prefab is picked by name, so n = 3 gives Ship3Prefab.
	/// </summary>
	static GameObject Enemy(int n, Vector3 at) => Spawn(spawner, "Ship" + n + "Prefab", at);

	/// <summary>Scene 25 with its spawner gone (its prefabs kept) and a ship nothing can hit.</summary>
	static Play Quiet()
	{
		var play = new Play(25);
		Untouchable();
		spawner = Script<ShipSpawner>("ShipSpawner");
		Object.Destroy(spawner.gameObject);
		Engine.Frame();
		return play;
	}

	/// <summary>
	/// Columns are ship number, weapon, shots that kill the ship and credits paid. For example,
	/// ship 3 takes seven bullet1 hits but only three bullet4 or two plasmawave hits, and pays 5000
	/// each time.
	/// </summary>
	[Theory]
	[InlineData(2, "bullet1", 1, 500)]
	[InlineData(3, "bullet1", 7, 5000)]
	[InlineData(3, "bullet4", 3, 5000)]
	[InlineData(3, "plasmawave", 2, 5000)]
	[InlineData(4, "bullet1", 2, 1500)]
	[InlineData(5, "bullet4", 1, 3500)]
	[InlineData(6, "bullet1", 4, 4000)]
	[InlineData(6, "bullet4", 1, 4000)]
	[InlineData(6, "plasmawave", 1, 4000)]
	public void EnemyShipsLoseHpByHitKindAndPayTheirCredits(int n, string weapon, int hits, int pays)
	{
		Quiet();
		GameObject enemy = Enemy(n, new Vector3(0, 0, 30));
		int credits = Ship.credits;
		// hits - 1 shots must leave the ship alive and the last shot, after a frame, must kill it,
		// so the kill count is exact.
		Shoot(enemy, hits - 1, weapon);
		Assert.True(enemy);
		Shoot(enemy, 1, weapon);
		Engine.Frame();
		Assert.False(enemy);
		Assert.Equal(credits + pays, Ship.credits);
	}

	[Fact]
	public void EnemyShipsMoveFireLeavePastTheBottomAndDieRammingThePlayer()
	{
		var play = Quiet();
		GameObject ship2 = Enemy(2, new Vector3(0, 0, 50));
		GameObject ship3 = Enemy(3, new Vector3(30, 0, 50));
		play.Run("wait 1.1");
		Assert.True(Pos(ship2.name).z < 30);
		Assert.Contains(Engine.Objects, g => g.name == "enemybullet(Clone)" && Vector3.Distance(g.transform.position, ship2.transform.position) < 3);
		play.Run("wait 6");
		Assert.True(Count("mine(Clone)") > 0);
		// After 7.1 s, ship2 (spawned at x = 0) is gone while ship3 (at x = 30) still flies.
		Assert.False(ship2);
		Assert.True(ship3);
		Obj("Ship1My").GetComponent<Collider>().enabled = true;
		// Spawned on the player's position with the collider on, ship4 dies by ramming and still
		// pays its 1500.
		GameObject ship4 = Enemy(4, Pos("Ship1My"));
		int credits = Ship.credits;
		play.Run("wait 0.05");
		Assert.False(ship4);
		Assert.Equal(credits + 1500, Ship.credits);
	}

	[Fact]
	public void MinesHomeOnThePlayerAndBurstOnContact()
	{
		var play = Quiet();
		GameObject mine = Spawn(spawner.Ship3Prefab.GetComponent<Ship3Scr>(), "mine", new Vector3(40, 0, 40));
		float far = Vector3.Distance(mine.transform.position, Pos("Ship1My"));
		play.Run("wait 0.5");
		// Within half a second the mine must cover more than half of its starting distance to the
		// player.
		Assert.True(Vector3.Distance(mine.transform.position, Pos("Ship1My")) < far / 2);
		Obj("Ship1My").GetComponent<Collider>().enabled = true;
		play.Run("wait 2");
		Assert.False(mine);
		Assert.Equal(3f, Get(Ship, "hp"));
	}

	[Fact]
	public void BossOneLasersCycleGunsBurstWingsTakeTheirPartsAndTheCentreTheBoss()
	{
		var play = new Play(7);
		Untouchable();
		Collider laser = Script<Collider>("mlaser");
		Assert.False(laser.enabled);
		play.Run("wait 5.1");
		Assert.True(laser.enabled);
		Assert.Equal("playing", Script<ParticleSystem>("mlaser").state);
		play.Run("wait 5");
		Assert.False(laser.enabled);
		Assert.True(Count("enemybullet(Clone)") >= 4);
		Shoot(Obj("leftwing"), 51);
		Engine.Frame();
		Assert.True(new[] { "leftwing", "leftcorpus", "leftgun", "llaser" }.All(n => !Obj(n)));
		Assert.True(Obj("rightgun") && Obj("boss1"));
		// The 51 wing shots left the right side standing; 151 shots on the centre then remove
		// boss1 and rlaser with it.
		Shoot(Obj("center"), 151);
		Engine.Frame();
		Assert.False(Obj("boss1"));
		Assert.False(Obj("rlaser"));
	}

	[Fact]
	public void BossTwoOrbitsItsTurretsPayAndTheCoreIsImmuneUntilTheShieldBreaks()
	{
		var play = new Play(17);
		Untouchable();
		Vector3 start = Pos("boss2");
		play.Run("wait 1");
		Assert.True(Vector3.Distance(start, Pos("boss2")) > 10);
		// The orbit keeps boss2 between 44 and 46 units from the origin.
		Assert.InRange(Pos("boss2").magnitude, 44, 46);
		int credits = Ship.credits;
		Shoot(Obj("boss2gun"), 16);
		Engine.Frame();
		Assert.Equal(credits + 5000, Ship.credits);
		GameObject core = Obj("boss2core");
		Shoot(core, 30);
		Assert.True(core);
		Shoot(Obj("boss2shield"), 56);
		Engine.Frame();
		Assert.False(Obj("boss2shield"));
		Shoot(core, 6);
		Engine.Frame();
		Assert.False(Obj("boss2"));
		// 105000 is the turret's 5000 plus 100000 for the boss; the core's first 30 shots, fired
		// while the shield stood, did not kill it.
		Assert.Equal(credits + 105000, Ship.credits);
	}

	[Fact]
	public void BossThreeShieldProtectsItsTurretsAndMineMaker()
	{
		var play = new Play(23);
		Untouchable();
		play.Run("wait 5");
		Assert.True(Count("mine(Clone)") > 0);
		Shoot(Obj("minemaker"), 30);
		Shoot(Obj("boss3gun"), 30);
		Assert.True(Obj("minemaker") && Obj("boss3gun"));
		Shoot(Obj("shield"), 101);
		Engine.Frame();
		Assert.False(Obj("shield"));
		int credits = Ship.credits;
		Shoot(Obj("minemaker"), 21);
		Shoot(Obj("boss3gun"), 16);
		Engine.Frame();
		Assert.False(Obj("minemaker"));
		Assert.Equal(credits + 10000, Ship.credits);
	}

	[Fact]
	public void PlatformsDriftDownWithTurretsFiringBurstsAndATurretPays()
	{
		var play = Quiet();
		GameObject platform = Enemy(7, new Vector3(0, -10, 40));
		GameObject gun = platform.transform.GetChild(0).gameObject;
		play.Run("wait 5.7");
		// Moving from z = 40 to about -17 in 5.7 s is 57 / 5.7 = 10 units a second.
		Assert.InRange(platform.transform.position.z, -18, -16);
		Assert.Equal(6, Count("enemybullet(Clone)"));
		int credits = Ship.credits;
		Shoot(gun, 6);
		Engine.Frame();
		Assert.False(gun);
		Assert.Equal(credits + 3000, Ship.credits);
		play.Run("wait 25");
		Assert.False(platform);
	}
}
