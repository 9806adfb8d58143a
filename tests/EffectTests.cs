/*
 * Starts scenes through Play with saved keys, feeds in scripted presses, buttons and waits, and
 * then checks the position, survival, sound, particle and GUI state of shots, weapons, explosions,
 * scenery and the ending. Assert.True and Assert.False on game objects go through Object's bool
 * conversion, so a destroyed object counts as false.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class EffectTests
{
	[Fact]
	public void ShotsFlyTheirWayBurstOnContactAndVanishOffScreen()
	{
		var play = new Play(1, "WEAPON1=1");
		Untouchable();
		play.Run("press LeftArrow", "wait 0.5");
		Assert.InRange(Pos("bullet1(Clone)").z, -9, -6);
		object ship2 = Ship2Of<Controller>();
		GameObject enemyShot = Spawn(ship2, "bullet", new Vector3(20, 0, 0));
		// Euler(0, 90, 0) turns the forward axis (0, 0, 1) onto +x, so the shot spawned at x = 20
		// flies along x. Being at 46 to 49 after 0.5 s means it moves 52 to 58 units a second.
		enemyShot.transform.rotation = Quaternion.Euler(0, 90, 0);
		play.Run("wait 0.5");
		Assert.InRange(enemyShot.transform.position.x, 46, 49);
		play.Run("wait 2");
		// After 2.5 s in all, both shots must be gone.
		Assert.Equal(0, Count("bullet1(Clone)"));
		Assert.False(enemyShot);
		// With the collider on, a shot spawned right on the ship must be gone within two frames
		// and leave exactly one explosion.
		Obj("Ship1My").GetComponent<Collider>().enabled = true;
		GameObject hit = Spawn(ship2, "bullet", Pos("Ship1My"));
		Engine.Frame();
		Engine.Frame();
		Assert.False(hit);
		Assert.Equal(1, Count("explosion(Clone)"));
	}

	[Fact]
	public void LaserNarrowsAndGoesPlasmaGrowsAndGoesShieldGrowsAndBreaks()
	{
		var play = new Play(1, "WEAPON1=3", "SPECIAL1=21", "SPECIAL2=14", "ENGINECELL1=12");
		play.Run("press LeftArrow", "press UpArrow", "press DownArrow");
		Transform laser = Obj("laser(Clone)").transform;
		Assert.InRange(laser.localScale.x, 0.2f, 0.6f);
		play.Run("wait 0.1");
		Assert.False(laser);
		Transform wave = Obj("plasmawave(Clone)").transform, shield = Obj("shield1(Clone)").transform;
		play.Run("wait 1");
		Assert.InRange(wave.localScale.x, 215, 230);
		Assert.InRange(shield.localScale.x, 17, 19);
		play.Run("wait 1");
		Assert.False(wave);
		object ship2 = Ship2Of<Controller>();
		// Ten shots, each 9.5 units along +x from the shield and each followed by a frame, must
		// leave the shield up and hp at 5; the eleventh shot breaks it.
		for (int i = 0; i < 10; i++) { Spawn(ship2, "bullet", shield.position + new Vector3(9.5f, 0, 0)); Engine.Frame(); }
		Assert.True(shield);
		Assert.Equal(5f, Get(Ship, "hp"));
		Spawn(ship2, "bullet", shield.position + new Vector3(9.5f, 0, 0));
		play.Run("wait 0.1");
		Assert.False(shield);
	}

	[Fact]
	public void ExplosionsGoAfterTheirTimeAndPlayAtTheSfxVolume()
	{
		var play = new Play();
		play.Run("button PLAY");
		GameObject boom = Spawn(Ship, "boom", Vector3.zero);
		play.Run("wait 0.1");
		Assert.Equal(0.4f, boom.GetComponent<AudioSource>().volume);
		Assert.Equal(1, boom.GetComponent<AudioSource>().plays);
		play.Run("wait 1.5");
		Assert.False(boom);
	}

	[Fact]
	public void SceneryMovesAndTheMusicSurvivesSceneLoads()
	{
		var play = new Play();
		GameObject music = Obj("Music");
		Quaternion spin = Obj("station").transform.rotation;
		play.Run("wait 0.9");
		Assert.Equal("stopped", Script<ParticleSystem>("stars").state);
		play.Run("wait 0.2");
		Assert.Equal("paused", Script<ParticleSystem>("stars").state);
		play.Run("wait 1");
		// 2.1 s after the start, the background has grown to a scale of about 1.15.
		Assert.InRange(Obj("background").transform.localScale.x, 1.14f, 1.16f);
		Assert.NotEqual(spin.eulerAngles.y, Obj("station").transform.rotation.eulerAngles.y);
		play.Run("button PLAY");
		// Assert.Same checks that the scene load started by PLAY kept the very same Music object.
		Assert.Same(music, Obj("Music"));
		play.Run("load 26", "wait 16.1");
		Vector3 gates = Pos("warpgates(Clone)");
		play.Run("wait 1");
		// The gates move 7 units down z in one second; the last argument compares to one decimal
		// place.
		Assert.Equal(gates.z - 7, Pos("warpgates(Clone)").z, 1);
	}

	[Fact]
	public void TheEndingPlaysThroughToTheClosingLinesAndAnyKeyQuits()
	{
		var play = new Play(26);
		ParticleSystem ps = Script<ParticleSystem>("Ship1My");
		play.Run("wait 10.1");
		Assert.Equal("playing", ps.state);
		play.Run("wait 6");
		Assert.Equal(1, Count("warpgates(Clone)"));
		Assert.True(play.Until(() => !Obj("Ship1My").GetComponent<Renderer>().enabled, 20));
		play.Run("wait 11.5");
		Assert.True(Obj("hidequad").GetComponent<Renderer>().sharedMaterial.color.a > 0.9f);
		Assert.True(play.Until(() => Obj("supernova(Clone)"), 10));
		Assert.True(Script<Light>("Directional light").intensity > 4);
		Assert.Contains("explosion(Clone)", play.Seen);
		Vector3 nova = Pos("supernova(Clone)");
		play.Run("wait 1");
		Assert.Equal(nova.z - 4, Pos("supernova(Clone)").z, 1);
		Assert.True(play.Until(() => Drawn("\"Supernova?\""), 30));
		// By the time the first closing line is drawn, the camera sits at y = -400.
		Assert.Equal(-400, Camera.main.transform.position.y);
		play.Run("wait 4");
		Assert.True(Drawn("\"Supernova?\"\nIt was his last word"));
		Assert.True(play.Until(() => GUI.lastFrame.Any(d => d.text.EndsWith("Press any key")), 40));
		Assert.Contains("Application.Quit", play.Run("press Space"));
	}
}
