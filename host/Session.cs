// The host's part: starts the engine stand-in on a scene and turns typed commands into frames,
// key presses and clicks, printing what the game reports.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public class Session
{
	readonly TextWriter output;

	public Session(TextWriter output, string prefsPath, int seed, int scene)
	{
		this.output = output;
		// The seed is set first, and Report and SceneBuilder are set before Boot, because Boot
		// loads the scene at once, reporting it and calling the builder. The closing Frame runs
		// Start and a first Update.
		UnityEngine.Random.seed = seed;
		Engine.Report = output.WriteLine;
		Engine.SceneBuilder = Scenes.Build;
		Engine.PrefsPath = prefsPath;
		Engine.Boot(scene);
		Engine.Frame();
	}

	public static void Main(string[] args)
	{
		string prefs = "game.prefs";
		int seed = 1, scene = 0;
		// Options come in name/value pairs; unknown names are skipped, and a final name with no
		// value is ignored.
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			if (args[i] == "--prefs") prefs = args[i + 1];
			if (args[i] == "--seed") seed = int.Parse(args[i + 1]);
			if (args[i] == "--scene") scene = int.Parse(args[i + 1]);
		}
		var session = new Session(Console.Out, prefs, seed, scene);
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null) session.Run(line);
	}

	/// <summary>Runs one command line; '#' starts a comment.</summary>
	public void Run(string line)
	{
		// Everything after the first '#' is dropped, so a line that is only a comment does
		// nothing.
		line = line.Split('#')[0].Trim();
		if (line.Length == 0) return;
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// rest keeps the text after the command word, inner spaces included, for object names and
		// button labels that contain spaces.
		string rest = line.Substring(w[0].Length).Trim();
		switch (w[0])
		{
			// Durations become frames at 60 per second, so wait 0.5 runs 30 frames.
			case "wait": Frames(Seconds(w[1])); break;
			case "hold":
				KeyCode key = Key(w[1]);
				Input.KeyDown(key);
				Frames(Seconds(w[2]));
				Input.KeyUp(key);
				break;
			// press holds the key down for exactly one frame.
			case "press": Input.KeyDown(Key(w[1])); Frames(1); Input.KeyUp(Key(w[1])); break;
			case "mouse": Point(rest); break;
			case "click": case "rclick":
				// The click is sent only when the mouse could be placed; click is button 0 and
				// rclick is button 1.
				if (Point(rest)) { Input.Click(w[0] == "click" ? 0 : 1); Frames(1); }
				break;
			case "button":
				// Picks the last drawn button whose text, with newlines turned into spaces, equals
				// rest.
				GUI.Drawn b = GUI.lastFrame.LastOrDefault(d => d.kind == "button" && d.text.Replace('\n', ' ') == rest);
				if (b == null) { output.WriteLine("no button " + rest); break; }
				// GUI rects count y from the top and the mouse from the bottom, so y is flipped: a
				// rect at y 100 with height 40 on a 768-high screen gives 768 - 120 = 648.
				Input.mousePosition = new Vector3(b.rect.x + b.rect.width / 2, Screen.height - (b.rect.y + b.rect.height / 2), 0);
				Input.Click(0);
				Frames(1);
				break;
			case "load": Application.LoadLevel(int.Parse(w[1])); Frames(1); break;
			case "screen": foreach (GUI.Drawn d in GUI.lastFrame) output.WriteLine(d.ToString().Replace("\n", "\\n")); break;
			case "objects": foreach (GameObject g in Engine.Objects) output.WriteLine(Describe(g)); break;
			// Shows only the part of each stored value after the first ':'; a value with no ':' is
			// shown whole, because IndexOf gives -1.
			case "prefs": foreach (var kv in Engine.Prefs) output.WriteLine(kv.Key + " = " + kv.Value.Substring(kv.Value.IndexOf(':') + 1)); break;
			default: output.WriteLine("unknown command " + w[0]); break;
		}
	}

	/// <summary>
	/// Seconds become frames rounded to the nearest, so 1.25 gives 75; the invariant culture makes
	/// the dot the decimal mark.
	/// </summary>
	static int Seconds(string s) => (int)Math.Round(float.Parse(s, CultureInfo.InvariantCulture) * 60);
	static KeyCode Key(string name) => Enum.Parse<KeyCode>(name, true);

	static void Frames(int n)
	{
		// Stops early once the game has asked to quit.
		for (int i = 0; i < n && !Engine.QuitRequested; i++) Engine.Frame();
	}

	/// <summary>Moves the mouse to a screen point "X Y", or to where the object NAME shows.</summary>
	bool Point(string where)
	{
		string[] xy = where.Split(' ');
		// Two numbers are taken as screen coordinates; anything else is taken as an object name,
		// so an object named like "3 4" cannot be reached by name.
		if (xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x) && float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
		{
			Input.mousePosition = new Vector3(x, y, 0);
			return true;
		}
		GameObject g = GameObject.Find(where);
		if (!g) { output.WriteLine("no object " + where); return false; }
		// Projects the object's position through the main camera and scales the viewport's 0-1
		// range to the screen.
		Vector3 v = Camera.main.WorldToViewportPoint(g.transform.position);
		Input.mousePosition = new Vector3(v.x * Screen.width, v.y * Screen.height, 0);
		return true;
	}

	static string Describe(GameObject g)
	{
		string s = $"{g.name} [{g.tag}] {g.transform.position}";
		// Lists only public fields of primitive type, so strings, vectors and references are left
		// out.
		foreach (MonoBehaviour m in g.GetComponents<MonoBehaviour>())
			s += " " + m.GetType().Name + "{" + string.Join(", ", m.GetType().GetFields().Where(f => f.FieldType.IsPrimitive).Select(f => f.Name + "=" + f.GetValue(m))) + "}";
		if (g.GetComponent<TextMesh>() is TextMesh t) s += " text=\"" + t.text + "\"";
		if (g.GetComponent<Light>() is Light l) s += $" light={l.color} intensity={l.intensity:0.##}";
		if (g.GetComponent<Renderer>() is Renderer r) s += " renderer=" + (r.enabled ? "on" : "off");
		return s;
	}
}
