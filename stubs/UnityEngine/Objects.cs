// Stand-in for the game engine: objects, components, messages and coroutines, as src/ calls them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name = "";
		internal bool destroyed;

		public static implicit operator bool (Object o) => o is not null && !o.destroyed;

		public static void Destroy (Object obj)
		{
			if (obj is not null) Engine.doomed.Add(obj);
		}

		public static void DontDestroyOnLoad (Object target) =>
			((target as Component)?.gameObject ?? (GameObject)target).kept = true;

		/// <summary>
		/// Every instance field is copied, private ones too, and references to the source or its
		/// components are pointed at the copy's own. Unity clones only serialized fields, and it
		/// also clones the whole child hierarchy.
		/// </summary>
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var source = (original as Component)?.gameObject ?? (GameObject)(Object)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, active = source.active };
			var map = new Dictionary<object, object> { [source] = copy, [source.transform] = copy.transform };
			foreach (var c in source.components.Skip(1))
				map[c] = copy.Add((Component)Activator.CreateInstance(c.GetType()));
			foreach (var (from, to) in map.Where(m => m.Key is Component))
				for (var t = from.GetType(); t != typeof(Component); t = t.BaseType)
					if (t != typeof(MonoBehaviour))
						foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						{
							var v = f.GetValue(from);
							f.SetValue(to, v != null && map.TryGetValue(v, out var own) ? own : v);
						}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return original is Component ? (T)map[original] : (T)(Object)copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, kept;

		public GameObject (string name = "GameObject")
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf => active;

		public void SetActive (bool value)
		{
			active = value;
			if (!value) Engine.routines.RemoveAll(r => r.owner.gameObject == this);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			foreach (RequireComponent r in typeof(T).GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.type) == null) Add((Component)Activator.CreateInstance(r.type));
			return (T)Add(new T());
		}

		internal Component Add (Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();
		public Component GetComponent (Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public Component GetComponent (string type) => components.FirstOrDefault(c => c.GetType().Name == type);

		internal static IEnumerable<GameObject> Live => Engine.objects.Where(o => o.active && !o.destroyed);
		public static GameObject FindWithTag (string tag) => FindGameObjectWithTag(tag);
		/// <summary>
		/// An unknown tag gives null here. Unity throws for a tag that is not defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) => Live.FirstOrDefault(o => o.tag == tag);
		public static GameObject[] FindGameObjectsWithTag (string tag) => Live.Where(o => o.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T> () => gameObject.GetComponent<T>();
		public Component GetComponent (string type) => gameObject.GetComponent(type);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 forward
		{
			get => rotation * Vector3.forward;
			// Here rotation becomes the shortest turn from world z to the value, which can add
			// roll. Unity uses LookRotation, which keeps up toward world up.
			set => rotation = Quaternion.FromToRotation(Vector3.forward, value);
		}

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate (float x, float y, float z) => position = position + rotation * new Vector3(x, y, z);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			var r = new Coroutine { owner = this, body = routine };
			Engine.routines.Add(r);
			r.Resume();
			return r;
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) =>
			Engine.invokes.Add(new Invocation { owner = this, method = methodName, next = Time.time + time, rate = repeatRate });

		public static void print (object message) => Debug.Log(message);

		/// <summary>Calls a message by name, public or not; one that returns IEnumerator runs as a coroutine.</summary>
		internal void Send (string message, params object[] args)
		{
			var m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
				args.Select(a => a.GetType().IsSubclassOf(typeof(Collider)) ? typeof(Collider) : a.GetType()).ToArray(), null);
			if (m == null) return;
			try
			{
				if (m.Invoke(this, args) is IEnumerator routine) StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Engine.Say($"Exception {e.InnerException.GetType().Name} {e.InnerException.Message}");
			}
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator body;
		internal float until;
		internal int frame;

		internal void Resume ()
		{
			frame = Engine.frame;
			try
			{
				if (!body.MoveNext()) Engine.routines.Remove(this);
				else if (body.Current is WaitForSeconds w) until = Time.time + w.seconds;
			}
			catch (Exception e)
			{
				Engine.routines.Remove(this);
				Engine.Say($"Exception {e.GetType().Name} {e.Message}");
			}
		}
	}

	class Invocation
	{
		internal MonoBehaviour owner;
		internal string method;
		internal float next, rate;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal Type type;
		public RequireComponent (Type type) { this.type = type; }
	}
}
