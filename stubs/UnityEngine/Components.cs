// Stand-in for the Unity engine: the built-in components, assets and the camera.
using System;

namespace UnityEngine
{
	public class Texture : Object { }
	public class GUIStyle { }

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1, 1);
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;
		/// <summary>True while the object's position projects inside the main camera's view.</summary>
		public bool isVisible
		{
			get
			{
				Camera cam = Camera.main;
				// Only the object's position against the main camera counts here, whereas Unity's
				// isVisible is true when any camera renders the object's bounds.
				if (!enabled || !cam) return false;
				Vector3 v = cam.WorldToViewportPoint(transform.position);
				return v.z > 0 && v.x >= 0 && v.x <= 1 && v.y >= 0 && v.y <= 1;
			}
		}
	}

	/// <summary>A sphere around its object's position: radius times the largest scale component.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		/// <summary>
		/// Here radius sits on Collider itself and every collider is a sphere; in Unity, Collider
		/// has no radius, which belongs to SphereCollider and CapsuleCollider.
		/// </summary>
		public float radius = 0.5f;
		internal float worldRadius { get { Vector3 s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); } }
	}

	public class Rigidbody : Component { }
	public class TextMesh : Component { public string text = ""; }

	public class Light : Component
	{
		public Color color = new Color(1, 1, 1, 1);
		public float intensity = 1;
	}

	public class AudioSource : Component
	{
		public float volume = 1;
		public int plays;
		public void Play() => plays++;
	}

	public class ParticleSystem : Component
	{
		public string state = "stopped";
		public void Play() => state = "playing";
		public void Stop() => state = "stopped";
		public void Pause() => state = "paused";
	}

	public class Collision
	{
		public GameObject gameObject { get; }
		internal Collision(GameObject other) { gameObject = other; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Transform transform => collider.transform;
		public Collider collider;
		public float distance;
	}

	public struct Resolution { public int width, height; }
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }
	public enum KeyCode { None, A, D, S, W, Escape, Space, Return, UpArrow, DownArrow, LeftArrow, RightArrow }

	public class Camera : Component
	{
		public float fieldOfView = 60;
		public static Camera main => Engine.live.Find(o => o.tag == "MainCamera" && !o.destroyed)?.GetComponent<Camera>();
		float halfHeight(float depth) => depth * (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
		float aspect => Screen.width / (float)Screen.height;
		/// <summary>Viewport x and y from 0 to 1; z is the distance in front of the camera.</summary>
		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			float h = halfHeight(v.z);
			return transform.position + transform.forward * v.z + transform.right * ((v.x - 0.5f) * 2 * h * aspect) + transform.up * ((v.y - 0.5f) * 2 * h);
		}
		public Vector3 WorldToViewportPoint(Vector3 w)
		{
			Vector3 d = w - transform.position;
			float z = Vector3.Dot(d, transform.forward), h = halfHeight(z);
			return new Vector3(Vector3.Dot(d, transform.right) / (2 * h * aspect) + 0.5f, Vector3.Dot(d, transform.up) / (2 * h) + 0.5f, z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 s) => ViewportToWorldPoint(new Vector3(s.x / Screen.width, s.y / Screen.height, s.z));
		public Ray ScreenPointToRay(Vector3 s) => new Ray(transform.position, ScreenToWorldPoint(new Vector3(s.x, s.y, 1)) - transform.position);
	}
}
