/*
 * Runs level scenes with the player's ship and checks its flight, weapon fire, energy use and
 * refill, specials, damage, death and pause menu against exact numbers. Ship1MyScr's private hp
 * and energy fields are read and written by reflection. Hits come from cloning the level's own
 * enemy prefabs onto the ship and running one frame, so each case goes through the ship's own
 * collision handling.
 */
using UnityEngine;
using Xunit;
using static Play;

public class ShipTests
{
	static float Energy => (float)Get(Ship, "energy");
	static float Hp => (float)Get(Ship, "hp");
	/// <summary>
	/// Only non-public instance fields are looked up, so a public field of that name gives null and
	/// SetValue throws.
	/// </summary>
	static void Set(string field, float value) => Ship.GetType().GetField(field, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(Ship, value);
	static void SetHp(float hp) => Set("hp", hp);
	static void SetEnergy(float energy) => Set("energy", energy);

	/// <summary>One of the level's own enemy shots (or ships) lands on the player.</summary>
	static void Hit(object script, string field) { Spawn(script, field, Pos("Ship1My")); Engine.Frame(); }

	[Fact]
	public void WasdFlyTheShipWhichSlowsWhenReleasedAndStaysOnScreen()
	{
		var play = new Play(1);
		play.Run("hold D 1");
		float x1 = Pos("Ship1My").x;
		Assert.True(x1 > 5);
		play.Run("wait 1");
		float x2 = Pos("Ship1My").x;
		play.Run("wait 1");
		Assert.True(Pos("Ship1My").x - x2 < x2 - x1);
		play.Run("hold W 1");
		Assert.True(Pos("Ship1My").z > -30);
		play.Run("hold A 15", "hold S 15");
		// Fifteen seconds per key pins the ship against its bounds, near x -72 and z -52.5.
		Assert.InRange(Pos("Ship1My").x, -72.1f, -71.5f);
		Assert.InRange(Pos("Ship1My").z, -52.8f, -52.3f);
	}

	[Theory]
	[InlineData(1, "LeftArrow", "bullet1(Clone)", 1, 1)]
	[InlineData(2, "LeftArrow", "bullet3(Clone)", 2, 3)]
	[InlineData(3, "LeftArrow", "laser(Clone)", 1, 10)]
	[InlineData(4, "RightArrow", "bullet2(Clone)", 2, 2)]
	[InlineData(5, "RightArrow", "bullet5(Clone)", 6, 5)]
	[InlineData(6, "RightArrow", "laser(Clone)", 2, 20)]
	public void EquippedWeaponsFireTheirShotsAndSpendEnergy(int id, string key, string shot, int shots, int cost)
	{
		var play = new Play(1, (id < 4 ? "WEAPON1=" : "WEAPON2=") + id);
		play.Run("press " + key);
		Assert.Equal(shots, Count(shot));
		// Energy starts at 50, so id 5, firing six bullet5 shots for 5, leaves 45.
		Assert.Equal(50 - cost, Energy, 1);
		// The laser is parented to the ship rather than flying free.
		if (id == 3) Assert.Same(Obj("Ship1My").transform, Obj(shot).transform.parent);
	}

	[Theory]
	[InlineData("WEAPON1=1", "LeftArrow", "bullet1(Clone)", 5)]
	[InlineData("WEAPON1=3", "LeftArrow", "laser(Clone)", 10)]
	[InlineData("WEAPON2=6", "RightArrow", "laser(Clone)", 20)]
	[InlineData("SPECIAL1=16", "UpArrow", "shield3(Clone)", 70)]
	[InlineData("SPECIAL2=21", "DownArrow", "plasmawave(Clone)", 50)]
	public void NothingFiresAtOrBelowItsEnergyThreshold(string save, string key, string shot, float threshold)
	{
		// The engine cell lifts the energy cap to 200, so the 70 threshold can be reached at all.
		var play = new Play(1, save, "ENGINECELL1=12");
		SetEnergy(threshold - 0.05f);
		play.Run("press " + key);
		Assert.Equal(0, Count(shot));
		SetEnergy(threshold + 0.1f);
		play.Run("press " + key);
		Assert.True(Count(shot) > 0);
	}

	[Fact]
	public void EnergyRefillsAtThreeASecondUpToACapThatEnergyCellsRaise()
	{
		var play = new Play(1, "WEAPON1=2");
		play.Run("hold LeftArrow 4");
		Assert.True(Energy < 10);
		float low = Energy;
		play.Run("wait 1");
		Assert.Equal(low + 3, Energy, 1);
		play.Run("wait 20");
		Assert.Equal(50, Energy);
		new Play(1, "ENGINECELL1=10", "ENGINECELL2=11", "ENGINECELL3=12", "ENGINECELL4=12");
		// Each cell 12 adds 150 to the cap: one alone gives 200 and four give 650. That means
		// cells 10 and 11 together add 150 here.
		Assert.Equal(500, Energy);
	}

	[Fact]
	public void EngineCellsSevenToNineRaiseAcceleration()
	{
		var play = new Play(1);
		play.Run("hold D 1");
		float plain = Pos("Ship1My").x;
		play = new Play(1, "ENGINECELL1=7", "ENGINECELL2=8", "ENGINECELL4=9");
		play.Run("hold D 1");
		// These three cells make one second of D travel 3.4 times as far, checked to whole units.
		Assert.Equal(plain * 3.4f, Pos("Ship1My").x, 0);
	}

	[Theory]
	[InlineData(14, "shield1(Clone)", 50)]
	[InlineData(15, "shield2(Clone)", 60)]
	[InlineData(16, "shield3(Clone)", 70)]
	[InlineData(21, "plasmawave(Clone)", 50)]
	public void ShieldAndPlasmaSpecialsSpendTheirEnergy(int id, string made, int cost)
	{
		var play = new Play(1, "SPECIAL2=" + id, "ENGINECELL1=12");
		play.Run("press DownArrow");
		Assert.Equal(1, Count(made));
		Assert.Equal(200 - cost, Energy, 0);
		// Shields ride on the ship, while the plasma wave is left free.
		if (id != 21) Assert.Same(Obj("Ship1My").transform, Obj(made).transform.parent);
	}

	[Fact]
	public void RepairAddsTwoUpToFiveAndRebuildRestoresAll()
	{
		var play = new Play(1, "SPECIAL1=19", "SPECIAL2=20", "ENGINECELL1=12", "ENGINECELL2=12", "ENGINECELL3=12", "ENGINECELL4=12");
		SetHp(1);
		play.Run("press UpArrow");
		Assert.Equal(3, Hp);
		play.Run("press UpArrow");
		Assert.Equal(5, Hp);
		SetHp(0);
		play.Run("press DownArrow");
		Assert.Equal(5, Hp);
		// Out of the 650 cap, the two repairs cost 140 together and the rebuild costs 100.
		Assert.Equal(650 - 140 - 100, Energy, 0);
		play.Run("press DownArrow");
		Assert.Equal(0, Count("shield1(Clone)"));
		Assert.Equal(5, Hp);
	}

	[Fact]
	public void HitsCostHpByKindAndThePermanentShieldHalvesThem()
	{
		new Play(1);
		object ship2 = Ship2Of<Controller>();
		object ship3 = Script<Controller>("Controller").Ship3Prefab.GetComponent<Ship3Scr>();
		Hit(ship2, "bullet");
		Assert.Equal(4, Hp);
		Hit(ship3, "mine");
		Assert.Equal(2, Hp);
		Hit(Script<Controller>("Controller"), "Ship2Prefab");
		Assert.Equal(-1, Hp);
		new Play(1, "SPECIAL2=17");
		Hit(Ship2Of<Controller>(), "bullet");
		// Base hp is 5: a bullet costs 1, a mine 2 and a rammed ship 3, and the permanent shield
		// halves a bullet to 0.5.
		Assert.Equal(4.5f, Hp);
		var laser = new GameObject("superlaser") { tag = "enemysuperlaser" };
		laser.AddComponent<Collider>().radius = 5;
		laser.transform.position = Pos("Ship1My");
		Engine.Frame();
		// A bare object tagged enemysuperlaser overlapping the ship is enough to take hp below
		// zero in one frame.
		Assert.True(Hp < 0);
	}

	[Fact]
	public void BelowZeroHpTheShipExplodesAndTheLevelRestarts()
	{
		var play = new Play(1);
		for (int i = 0; i < 5; i++) Hit(Ship2Of<Controller>(), "bullet");
		Assert.Equal(0, Hp);
		Assert.True(Obj("Ship1My").GetComponent<Renderer>().enabled);
		Hit(Ship2Of<Controller>(), "bullet");
		// At exactly 0 hp the ship survives, and only below zero does it hide and explode.
		Assert.False(Obj("Ship1My").GetComponent<Renderer>().enabled);
		Assert.Equal(1, Count("explosion(Clone)") - 6);
		Assert.Contains("scene 1 loaded", play.Run("wait 2.1"));

		// Once level one is done, a death leads to the hangar and drops the credits earned in the
		// run, so the saved 900 stays.
		play = new Play(3, "COMPLETE10=1", "CREDITS=900");
		Ship.credits += 5000;
		for (int i = 0; i < 6; i++) Hit(Ship2Of<ShipSpawnerLevel11>(), "bullet");
		Assert.Contains("scene 2 loaded", play.Run("wait 2.1"));
		Assert.Equal(900, Pref("CREDITS"));
	}

	[Fact]
	public void EscapePausesForSettingsApplyStoresAndResumesAndTheHudDrawsToScale()
	{
		var play = new Play(1, "WEAPON1=1", "MUSV=0");
		GUI.Drawn hp = null;
		foreach (GUI.Drawn d in GUI.lastFrame) if (d.text == "healthbar") hp = d;
		Assert.Equal(100, hp.rect.width);
		Assert.Contains(GUI.lastFrame, d => d.text == "energybar" && d.rect.width == 100);
		play.Run("press Escape");
		// Escape pauses by setting timeScale to 0, which also freezes movement.
		Assert.Equal(0, Time.timeScale);
		Vector3 at = Pos("Ship1My");
		play.Run("hold D 1");
		Assert.Equal(at.x, Pos("Ship1My").x);
		Assert.True(Drawn("RESOLUTION"));
		// These clicks raise music from 0 to 5, lower effects and switch the toggle off, and APPLY
		// then stores them and resumes.
		play.Run("click 550 443", "click 350 393", "click 550 593", "button APPLY");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0.05f, PlayerPrefs.GetFloat("MUSV"), 3);
		Assert.Equal(0, Pref("VSSAV"));
		play.Run("press Escape", "press Escape");
		Assert.Equal(1, Time.timeScale);
		play.Run("press Escape");
		Assert.Contains("Application.Quit", play.Run("button EXIT GAME"));
	}
}
