// Stand-in for UnityEngine's object model (Unity itself is not rebuilt here): objects, game objects,
// components and behaviours, as far as the game's scripts call them. Nothing is drawn or simulated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public string name { get; set; }

		// Only game objects are instantiated by the scripts: the copy gets every component, fields copied.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Casts to GameObject, so passing a component throws here, unlike Unity, which clones
			// the component's whole game object; components are copied by MemberwiseClone.
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var component in source.components.Skip(1))
				copy.components.Add(component.CopyTo(copy));
			copy.active = source.active;
			return copy;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { Engine.destroys.Add((obj, Time.time + t)); }
		/// <summary>
		/// Passing a component throws in this stub, unlike Unity, which keeps that component's game
		/// object.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }

		// A destroyed object compares equal to null, as in Unity.
		static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => base.Equals(other);
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => name + " (" + GetType().FullName + ")";
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool isActive = true;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public GameObject gameObject => this;
		public Transform transform => (Transform)components[0];
		public AudioSource audio => GetComponent<AudioSource>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Renderer renderer => GetComponent<Renderer>();
		public GUIText guiText => GetComponent<GUIText>();
		public GUITexture guiTexture => GetComponent<GUITexture>();

		public bool active
		{
			get => isActive;
			set { isActive = value; Wake(); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			Wake();
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public static GameObject FindWithTag(string tag) => Engine.scene.FirstOrDefault(g => g.active && g.tag == tag);

		// Awake, once, for each behaviour of an active object in the scene (prefabs stay asleep).
		void Wake()
		{
			if (!isActive || !Engine.scene.Contains(this))
				return;
			// Only Awake is sent; Unity also sends OnEnable after it, which this stub never does.
			foreach (var behaviour in components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList())
			{
				behaviour.awoken = true;
				behaviour.Send("Awake");
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public AudioSource audio => gameObject.audio;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Renderer renderer => gameObject.renderer;
		public GUIText guiText => gameObject.guiText;
		public GUITexture guiTexture => gameObject.guiTexture;

		public bool active
		{
			get => gameObject.active;
			set => gameObject.active = value;
		}

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal virtual Component CopyTo(GameObject owner)
		{
			var copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain flag: setting it sends no OnEnable or OnDisable, unlike Unity.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				Engine.routines.Add((this, routine));
		}

		public static void print(object message) { Debug.Log(message); }

		internal override Component CopyTo(GameObject owner)
		{
			var copy = (MonoBehaviour)base.CopyTo(owner);
			copy.awoken = copy.started = false;
			return copy;
		}

		// Calls the script's method of that name, public or not; an exception is logged and the frame goes on.
		internal void Send(string message, params object[] args)
		{
			if (!messages.TryGetValue((GetType(), message), out var method))
				messages[(GetType(), message)] = method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				method?.Invoke(this, method.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;

		/// <summary>
		/// Moves along world axes whatever the rotation, unlike Unity's default of the object's own
		/// space.
		/// </summary>
		public void Translate(float x, float y, float z) { position += new Vector3(x, y, z); }
		public void Translate(Vector3 translation) { position += translation; }
		/// <summary>
		/// Adds to the stored Euler angles instead of composing the rotation in local space as
		/// Unity does.
		/// </summary>
		public void Rotate(float xAngle, float yAngle, float zAngle) { rotation.eulerAngles += new Vector3(xAngle, yAngle, zAngle); }
	}
}
