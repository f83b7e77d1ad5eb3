// Stand-in for the Unity 4 engine, not Unity: the object model, with only the members this
// project calls. Messages (Awake, Start, Update, OnGUI, collisions) reach scripts by reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool dead;

		static bool Gone(Object o) { return ReferenceEquals(o, null) || o.dead; }
		public static bool operator ==(Object a, Object b) { return Gone(a) ? Gone(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !Gone(o); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }
		internal Object Clone() { return (Object)MemberwiseClone(); }

		public static Object Instantiate(Object original) { return Engine.Copy((GameObject)original, null, null); }
		/// <summary>
		/// Rotation is ignored here, and the original must be a GameObject or the cast throws;
		/// Unity applies the rotation and can also clone a component.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Copy((GameObject)original, null, position); }
		public static void Destroy(Object obj, float t = 0) { if (obj) Engine.doomed.Add(Tuple.Create(obj, Time.time + t)); }
		public static void DestroyObject(Object obj, float t = 0) { Destroy(obj, t); }
		public static Object FindObjectOfType(Type type) { return Engine.Live<Component>().FirstOrDefault(type.IsInstanceOfType); }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		internal List<Component> comps = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			comps.Add(transform);
			Engine.scene.Add(this);
		}
		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value) { active = value; Engine.Wake(this); }
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			comps.Add(c);
			Engine.Wake(this);
			return c;
		}
		public T GetComponent<T>() where T : Component { return comps.OfType<T>().FirstOrDefault(); }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		/// <summary>
		/// Compares the whole name only; Unity's Find also reads a name containing '/' as a path
		/// through the hierarchy.
		/// </summary>
		public static GameObject Find(string name) { return Engine.scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy); }
		public static GameObject FindWithTag(string tag) { return Engine.scene.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool awake, started;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine) { Engine.Run(this, routine); }
		public void Invoke(string methodName, float time) { Engine.Run(this, Engine.Later(this, methodName, time, 0)); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.Run(this, Engine.Later(this, methodName, time, repeatRate)); }
		public static void print(object message) { Debug.Log(message); }
	}

	/// <summary>
	/// position is the parent's position plus localPosition: no parent rotation or scale.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		public Vector3 localPosition, localEulerAngles, localScale = Vector3.one;
		Transform _parent;
		internal List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return _parent; }
			set { if (!ReferenceEquals(_parent, null)) _parent.children.Remove(this); _parent = value; if (!ReferenceEquals(value, null)) value.children.Add(this); }
		}
		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}
		public Vector3 forward
		{
			get
			{
				float x = localEulerAngles.x * Mathf.Deg2Rad, y = localEulerAngles.y * Mathf.Deg2Rad;
				return new Vector3((float)(Math.Sin(y) * Math.Cos(x)), (float)-Math.Sin(x), (float)(Math.Cos(y) * Math.Cos(x)));
			}
		}
		/// <summary>
		/// Angles are only added, never wrapped, so localEulerAngles can pass 360; Unity rotates
		/// through a quaternion and reads the angles back within 0 to 360.
		/// </summary>
		public void Rotate(float x, float y, float z) { localEulerAngles += new Vector3(x, y, z); }
		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
	}
}
