using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A host session on a scene, with a save made of "KEY=value" ints, driven by typed commands.</summary>
public class Play
{
	public readonly StringWriter Out = new StringWriter();
	readonly Session session;

	public Play(int scene = 0, params string[] save)
	{
		string path = Path.GetTempFileName();
		File.WriteAllLines(path, save.Select(kv => kv.Replace("=", "=int:")));
		session = new Session(Out, path, 1, scene);
	}

	/// <summary>Runs the commands; returns what they printed.</summary>
	public string Run(params string[] lines)
	{
		int start = Out.GetStringBuilder().Length;
		foreach (string line in lines) session.Run(line);
		return Out.ToString().Substring(start);
	}

	/// <summary>What OnGUI drew and which objects lived, over the frames Until ran.</summary>
	public readonly System.Collections.Generic.HashSet<string> Seen = new System.Collections.Generic.HashSet<string>();
	public float Seconds;

	/// <summary>Runs frames until the condition holds or the seconds run out.</summary>
	public bool Until(Func<bool> done, float seconds)
	{
		for (int i = 0; i < seconds * 60; i++)
		{
			if (done()) return true;
			Engine.Frame();
			Seconds += Engine.Step;
			foreach (GUI.Drawn d in GUI.lastFrame) Seen.Add(d.text);
			foreach (GameObject g in Engine.Objects) Seen.Add(g.name);
		}
		return done();
	}

	/// <summary>Lands the player's own shots (a weapon field of Ship1MyScr) on a target, one a frame.</summary>
	public static void Shoot(GameObject target, int times, string weapon = "bullet1")
	{
		for (int i = 0; i < times && target; i++)
		{
			Vector3 at = target.transform.position + (weapon == "bullet4" ? new Vector3(0, 0, 5) : Vector3.zero);
			Spawn(Ship, weapon, at);
			Engine.Frame();
		}
	}

	public bool UntilHangar(float seconds) => Until(() => Engine.loadedLevel == 2, seconds);

	public static GameObject Obj(string name) => GameObject.Find(name);
	public static T Script<T>(string name) where T : class => Obj(name).GetComponent<T>();
	public static int Count(string name) => Engine.Objects.Count(g => g.name == name);
	public static bool Drawn(string text) => GUI.lastFrame.Any(d => d.text == text);
	public static int Pref(string key) => PlayerPrefs.GetInt(key);
	public static Vector3 Pos(string name) => Obj(name).transform.position;
	public static object Get(object o, string field) => o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
	public static Ship1MyScr Ship => Script<Ship1MyScr>("Ship1My");
	/// <summary>Takes the player's ship out of harm's way, for runs that outlast its hp.</summary>
	public static void Untouchable() => Obj("Ship1My").GetComponent<Collider>().enabled = false;
	/// <summary>The ship 2 prefab's script held by a level script T, whose enemy shot fields tests spawn.</summary>
	public static object Ship2Of<T>() where T : MonoBehaviour => ((Transform)Get(Script<T>(typeof(T).Name), "Ship2Prefab")).GetComponent<Ship2EnemyScr>();
	/// <summary>A clone of the prefab held in a script's field, placed at a point.</summary>
	public static GameObject Spawn(object script, string field, Vector3 at) => ((Transform)UnityEngine.Object.Instantiate((Transform)Get(script, field), at, Quaternion.identity)).gameObject;
}
