// Stand-in for the Unity engine: Time, Input, GUI, Physics, PlayerPrefs, Application, Screen, QualitySettings.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Keeps engine-wide state in static fields that the host and the frame loop drive. Input
	/// collects keys and clicks until EndFrame clears the one-frame sets, and GUI calls append to a
	/// per-frame list. PlayerPrefs loads its whole file into a sorted map when Path is set and
	/// rewrites the file on Save.
	/// </summary>
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	/// <summary>Input state; the host sets it before each frame and the frame loop clears what lasts one frame.</summary>
	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
		internal static readonly bool[] mouseDown = new bool[3];
		public static Vector3 mousePosition;
		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		public static bool GetMouseButtonDown(int button) => mouseDown[button];
		public static bool anyKey => held.Count > 0 || mouseDown.Any(b => b);
		/// <summary>Host side: a key goes down (this frame) and stays held until released.</summary>
		public static void KeyDown(KeyCode key) { if (held.Add(key)) down.Add(key); }
		public static void KeyUp(KeyCode key) => held.Remove(key);
		public static void Click(int button) => mouseDown[button] = true;
		internal static void EndFrame() { down.Clear(); Array.Clear(mouseDown, 0, 3); }
	}

	/// <summary>Records what OnGUI draws in a frame (rect, text or texture name).</summary>
	public static class GUI
	{
		public class Drawn { public string kind, text; public Rect rect; public override string ToString() => $"{kind} {rect} {text}"; }
		internal static List<Drawn> frame = new List<Drawn>();
		/// <summary>What OnGUI drew in the last whole frame.</summary>
		public static IReadOnlyList<Drawn> lastFrame { get; internal set; } = new List<Drawn>();
		static void Add(string kind, Rect r, string text) => frame.Add(new Drawn { kind = kind, rect = r, text = text });
		public static void Label(Rect position, string text, GUIStyle style) => Add("label", position, text);
		public static void Label(Rect position, Texture image) => Add("texture", position, image ? image.name : "");
		internal static bool clickUsed;
		/// <summary>True when this frame's left click lies in the rect; as in Unity, the first button to take a click uses it up.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Add("button", position, text);
			Vector3 m = Input.mousePosition;
			if (clickUsed || !Input.mouseDown[0] || !position.Contains(new Vector3(m.x, Screen.height - m.y, 0))) return false;
			return clickUsed = true;
		}
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) => Add("texture", position, image ? image.name : "");
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) => DrawTexture(position, image, scaleMode);
	}

	public static class Physics
	{
		static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)>();
		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
		{
			if (ignore) { ignored.Add((layer1, layer2)); ignored.Add((layer2, layer1)); }
			else { ignored.Remove((layer1, layer2)); ignored.Remove((layer2, layer1)); }
		}
		internal static bool Ignores(int layer1, int layer2) => ignored.Contains((layer1, layer2));
		/// <summary>The nearest collider sphere the ray meets within distance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = default;
			float best = float.MaxValue;
			foreach (Collider c in Engine.Colliders())
			{
				Vector3 oc = ray.origin - c.transform.position;
				float b = Vector3.Dot(oc, ray.direction), r = c.worldRadius, disc = b * b - (Vector3.Dot(oc, oc) - r * r);
				if (disc < 0) continue;
				float t = -b - (float)Math.Sqrt(disc);
				// A ray that starts inside a sphere falls back to the exit point and so hits that
				// sphere, unlike Unity, which ignores colliders containing the ray's origin.
				if (t < 0) t = -b + (float)Math.Sqrt(disc);
				if (t < 0 || t > distance || t >= best) continue;
				best = t;
				hitInfo = new RaycastHit { collider = c, distance = t };
			}
			return best < float.MaxValue;
		}
	}

	/// <summary>Kept in one text file, a "key=type:value" line each, whose path the host sets.</summary>
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, string> values = new SortedDictionary<string, string>(StringComparer.Ordinal);
		static string path;
		internal static string Path
		{
			get => path;
			set
			{
				path = value;
				values.Clear();
				if (value != null && File.Exists(value))
					foreach (string line in File.ReadAllLines(value))
						if (line.IndexOf('=') is int i && i > 0) values[line.Substring(0, i)] = line.Substring(i + 1);
			}
		}
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static int GetInt(string key) => values.TryGetValue(key, out string v) && v.StartsWith("int:") ? int.Parse(v.Substring(4), CultureInfo.InvariantCulture) : 0;
		public static float GetFloat(string key) => values.TryGetValue(key, out string v) && v.StartsWith("float:") ? float.Parse(v.Substring(6), CultureInfo.InvariantCulture) : 0;
		public static void SetInt(string key, int value) => values[key] = "int:" + value.ToString(CultureInfo.InvariantCulture);
		public static void SetFloat(string key, float value) => values[key] = "float:" + value.ToString("R", CultureInfo.InvariantCulture);
		public static void DeleteAll() => values.Clear();
		public static void Save()
		{
			if (path != null) File.WriteAllLines(path, values.Select(kv => kv.Key + "=" + kv.Value));
			Engine.Report?.Invoke("PlayerPrefs.Save");
		}
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static void LoadLevel(int index) => Engine.pendingLevel = index;
		public static void Quit() { Engine.quit = true; Engine.Report?.Invoke("Application.Quit"); }
		/// <summary>No browser here: the host prints the address.</summary>
		public static void OpenURL(string url) => Engine.Report?.Invoke("OpenURL " + url);
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1024;
		public static int height { get; private set; } = 768;
		public static bool showCursor = true;
		/// <summary>
		/// This list is fixed, while Unity reports the display's own modes; SetResolution also
		/// ignores its fullscreen flag here.
		/// </summary>
		public static Resolution[] resolutions => new[] { Res(800, 600), Res(1024, 768), Res(1280, 720), Res(1920, 1080) };
		public static Resolution currentResolution => Res(width, height);
		static Resolution Res(int w, int h) => new Resolution { width = w, height = h };
		public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
	}

	public static class QualitySettings
	{
		public static int antiAliasing;
		public static int vSyncCount = 1;
	}
}
