// Stand-in for the Unity 4 engine, not Unity: GUI, plain physics, camera and sound, with only the
// members this project calls. Nothing is drawn or heard: sounds print a line.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// GUI coordinates: origin top left, group offsets added, then GUI.matrix scales them.
	/// </summary>
	public static class GUI
	{
		public static int depth;
		public static bool enabled = true;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		static Vector2 offset;
		static Stack<Vector2> groups = new Stack<Vector2>();

		internal static void Reset() { matrix = Matrix4x4.identity; offset = new Vector2(); groups.Clear(); }
		public static void BeginGroup(Rect r) { groups.Push(offset); offset = new Vector2(offset.x + r.x, offset.y + r.y); }
		public static void EndGroup() { offset = groups.Pop(); }
		public static void DrawTexture(Rect r, Texture image) { }

		/// <summary>True in the frame that the pointer is released inside the rect.</summary>
		public static bool Button(Rect r, string text, GUIStyle style)
		{
			Vector2 p = Input.mousePosition;
			return Input.up && r.Contains(new Vector2(p.x / matrix.m00 - offset.x, (Screen.height - p.y) / matrix.m11 - offset.y));
		}
	}

	public class GUIStyle { }
	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		/// <summary>position × screen size + pixelInset, origin bottom left like the pointer.</summary>
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	/// <summary>
	/// Moves by velocity each frame unless kinematic; no gravity.
	/// </summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public bool isKinematic;
		public void AddForce(Vector3 force) { velocity += force * (Time.deltaTime / mass); }
		public void AddExplosionForce(float force, Vector3 centre, float radius, float upwards = 0)
		{
			Vector3 away = transform.position - centre;
			float distance = away.magnitude;
			if (distance <= radius) AddForce((away + new Vector3(0, upwards, 0)).normalized * (force * (1 - distance / radius)));
		}
	}

	public class Collider : Behaviour
	{
		public bool isTrigger;
	}

	/// <summary>An axis-aligned box of this size around its object's position.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public static class Physics
	{
		internal static HashSet<Tuple<BoxCollider, BoxCollider>> touching = new HashSet<Tuple<BoxCollider, BoxCollider>>();

		static bool Overlap(BoxCollider a, BoxCollider b)
		{
			Vector3 d = a.transform.position - b.transform.position, s = (a.size + b.size) / 2;
			return Math.Abs(d.x) < s.x && Math.Abs(d.y) < s.y && Math.Abs(d.z) < s.z;
		}

		/// <summary>
		/// Moves the bodies, then tells both sides of each pair of boxes that starts to overlap,
		/// where at least one has a Rigidbody.
		/// </summary>
		internal static void Step()
		{
			foreach (Rigidbody r in Engine.Live<Rigidbody>())
				if (!r.isKinematic) r.transform.position += r.velocity * Time.deltaTime;
			List<BoxCollider> boxes = Engine.Live<BoxCollider>().Where(b => b.enabled).ToList();
			HashSet<Tuple<BoxCollider, BoxCollider>> now = new HashSet<Tuple<BoxCollider, BoxCollider>>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					BoxCollider a = boxes[i], b = boxes[j];
					if ((a.rigidbody || b.rigidbody) && Overlap(a, b)) now.Add(Tuple.Create(a, b));
				}
			Tuple<BoxCollider, BoxCollider>[] begun = now.Where(p => !touching.Contains(p)).ToArray();
			touching = now;
			foreach (Tuple<BoxCollider, BoxCollider> p in begun)
			{
				BoxCollider a = p.Item1, b = p.Item2;
				if (a.isTrigger || b.isTrigger)
				{
					Engine.Send(a.gameObject, "OnTriggerEnter", b);
					Engine.Send(b.gameObject, "OnTriggerEnter", a);
				}
				else
				{
					Engine.Send(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
					Engine.Send(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
				}
			}
		}

		/// <summary>Rays run along +z only, as Camera.ScreenPointToRay makes them.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			foreach (BoxCollider b in Engine.Live<BoxCollider>().Where(b => b.enabled))
			{
				Vector3 p = b.transform.position, h = b.size / 2;
				float near = p.z - h.z - ray.origin.z;
				if (Math.Abs(ray.origin.x - p.x) <= h.x && Math.Abs(ray.origin.y - p.y) <= h.y && near >= 0 && near <= distance)
				{
					distance = near;
					hit.transform = b.transform;
				}
			}
			return hit.transform != null;
		}
	}

	/// <summary>One screen pixel to one world unit.</summary>
	public class Camera : Behaviour
	{
		public static Camera main { get { GameObject g = GameObject.FindWithTag("MainCamera"); return g == null ? null : g.GetComponent<Camera>(); } }
		public Ray ScreenPointToRay(Vector3 p) { return new Ray(new Vector3(p.x, p.y, transform.position.z), new Vector3(0, 0, 1)); }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public void Play() { PlayOneShot(clip); }
		public void PlayOneShot(AudioClip clip) { PlayClipAtPoint(clip, transform.position); }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Debug.Log("sound " + (clip == null ? "none" : clip.name)); }
	}

	public class ParticleSystem : Component
	{
		public void Play() { }
	}
}
