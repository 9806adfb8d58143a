/*
 * Plays whole levels under Untouchable and checks their length in play.Seconds, which captions and
 * ships were seen, and the COMPLETE, LOCATION and CREDITS prefs left once the hangar is reached.
 * Replays with the COMPLETE key already saved must skip the captions and end sooner.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class LevelTests
{
	/// <summary>Starts a level with a ship that nothing can hit.</summary>
	static Play Level(int scene, params string[] save)
	{
		var play = new Play(scene, save);
		Untouchable();
		return play;
	}

	[Fact]
	public void LevelOneShowsCaptionsAWaveEarthCaptionsThenSaves()
	{
		var play = Level(1, "CREDITS=50000");
		Assert.True(play.UntilHangar(320));
		Assert.Contains("Solar System, 2908", play.Seen);
		Assert.Contains("ship2(Clone)", play.Seen);
		Assert.Contains("Now they are not just sisters; \nthey are twins.", play.Seen);
		// The first play takes 275 to 285 s; with COMPLETE10 saved, the same level ends in 60 to
		// 63 s.
		Assert.InRange(play.Seconds, 275, 285);
		Assert.Equal(1, Pref("COMPLETE10"));
		Assert.Equal(1, Pref("LOCATION"));
		Assert.Equal(50000, Pref("CREDITS"));
		play = Level(1, "COMPLETE10=1");
		Assert.True(play.UntilHangar(70));
		Assert.DoesNotContain("Solar System, 2908", play.Seen);
		Assert.InRange(play.Seconds, 60, 63);
	}

	/// <summary>
	/// Columns are scene, COMPLETE number and least length in seconds. The location is the COMPLETE
	/// number divided by ten in integer terms, so 31 gives 3.
	/// </summary>
	[Theory]
	[InlineData(3, 11, 120)]
	[InlineData(4, 12, 120)]
	[InlineData(5, 13, 120)]
	[InlineData(8, 22, 60)]
	[InlineData(9, 23, 80)]
	[InlineData(11, 31, 100)]
	[InlineData(12, 32, 100)]
	[InlineData(13, 33, 80)]
	[InlineData(15, 41, 200)]
	[InlineData(16, 42, 150)]
	[InlineData(19, 51, 250)]
	[InlineData(20, 52, 150)]
	[InlineData(21, 53, 100)]
	[InlineData(24, 62, 150)]
	[InlineData(25, 63, 100)]
	public void TimedWaveLevelsSpawnShipsUntilTheirEndThenSave(int scene, int complete, int seconds)
	{
		var play = Level(scene, "CREDITS=10");
		// UntilHangar gets 30 s of slack beyond the level's length.
		Assert.True(play.UntilHangar(seconds + 30));
		Assert.True(play.Seconds > seconds);
		Assert.Contains(play.Seen, n => n.StartsWith("ship"));
		Assert.Equal(1, Pref("COMPLETE" + complete));
		Assert.Equal(complete / 10, Pref("LOCATION"));
	}

	[Theory]
	[InlineData(6, 20, 60, "Mars should become the second Earth.")]
	[InlineData(10, 30, 70, "Jupiter. \nMy favorite planet.")]
	[InlineData(14, 40, 80, "Large planet with rings and another beggar orbital city.")]
	[InlineData(18, 50, 50, "The third giant gas ball with a dirty color and a silly name...")]
	[InlineData(22, 60, 60, "Neptune...")]
	public void StoryLevelsShowCaptionsAfterTheWaveOnFirstPlayOnly(int scene, int complete, int seconds, string caption)
	{
		var play = Level(scene);
		Assert.True(play.Until(() => Drawn(caption), seconds + 20));
		Assert.True(play.Seconds > seconds);
		Assert.Contains(play.Seen, n => n.StartsWith("ship"));
		Assert.True(play.UntilHangar(250));
		Assert.Equal(1, Pref("COMPLETE" + complete));
		Assert.Equal(complete / 10, Pref("LOCATION"));
		play = Level(scene, "COMPLETE" + complete + "=1");
		Assert.True(play.UntilHangar(seconds + 5));
		Assert.DoesNotContain(caption, play.Seen);
	}

	[Fact]
	public void BossOneIsHeldThirtySecondsAndTheLevelEndsTenSecondsAfterItDies()
	{
		var play = Level(7, "CREDITS=5");
		// boss1 must still be at x = 0 at 28 s and must have moved by 32 s.
		play.Run("hold D 2", "wait 26");
		Assert.Equal(0, Pos("boss1").x);
		play.Run("wait 4");
		Assert.True(Pos("boss1").x > 0);
		Shoot(Obj("center"), 151);
		// Seconds is reset so that the end of the level is timed from the kill.
		play.Seconds = 0;
		Assert.True(play.UntilHangar(15));
		Assert.InRange(play.Seconds, 11, 13);
		// 100005 is the 5 saved credits plus 100000 for boss1.
		Assert.Equal(100005, Pref("CREDITS"));
		Assert.Equal(1, Pref("COMPLETE21"));
		Assert.Equal(2, Pref("LOCATION"));
	}

	[Fact]
	public void BossTwoLevelEndsAfterTheBossDies()
	{
		var play = Level(17);
		// UntilHangar returns false when its limit passes first, so the level must not end while
		// the boss lives.
		Assert.False(play.UntilHangar(30));
		Shoot(Obj("boss2shield"), 56);
		Shoot(Obj("boss2core"), 6);
		Assert.True(play.UntilHangar(15));
		Assert.Equal(100000, Pref("CREDITS"));
		Assert.Equal(1, Pref("COMPLETE43"));
	}

	[Fact]
	public void BossThreeMovesInAfterTenSecondsAndTheLevelEndsOnceAllItsPartsAreGone()
	{
		var play = Level(23);
		play.Run("wait 9.9");
		// At 9.9 s boss3 still waits at z = 80; by 29.9 s it has come in to about z = 19.
		Assert.Equal(80, Pos("boss3").z);
		play.Run("wait 20");
		Assert.InRange(Pos("boss3").z, 18.9f, 19);
		foreach (string part in new[] { "shield", "minemaker", "boss3gun", "boss3gun", "boss3gun" }) Shoot(Obj(part), 101);
		Assert.True(play.UntilHangar(10));
		Assert.Equal(4000000 + 20000, Pref("CREDITS"));
		Assert.Equal(1, Pref("COMPLETE61"));
	}

	[Fact]
	public void FreeFlightKeepsSendingShipsTwoToSixAndShipSixFromEveryEdge()
	{
		var play = Level(27);
		var edges = new System.Collections.Generic.HashSet<string>();
		var known = new System.Collections.Generic.HashSet<GameObject>();
		play.Until(() =>
		{
			foreach (GameObject g in Engine.Objects.Where(g => g.name == "ship6(Clone)" && known.Add(g)))
			{
				Vector3 p = g.transform.position;
				// Each ship6 is classed once, when first seen, by where it appears: z above 55 is
				// top, z below -55 is bottom, then x above 70 is right and x below -70 is left.
				// For example, (80, 0, 0) counts as right.
				edges.Add(p.z > 55 ? "top" : p.z < -55 ? "bottom" : p.x > 70 ? "right" : p.x < -70 ? "left" : "inside");
			}
			return edges.Count == 4;
		}, 600);
		// Sorting puts the four edges in alphabetical order for the comparison.
		Assert.Equal(new[] { "bottom", "left", "right", "top" }, edges.OrderBy(e => e));
		Assert.True(new[] { 2, 3, 4, 5 }.All(n => play.Seen.Contains("ship" + n + "(Clone)")));
		Assert.Equal(27, Engine.loadedLevel);
	}
}
