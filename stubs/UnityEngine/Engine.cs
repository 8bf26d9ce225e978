// Stand-in for the game engine: the host API that the engine's player would be (ENGINE.md), and the
// frame loop that calls the scripts' messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>What a player sees or hears that leaves no other state, one line each.</summary>
		public static List<string> Log = new List<string>();

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Coroutine> routines = new List<Coroutine>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static List<Object> doomed = new List<Object>();
		internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		internal static List<(string name, Action build)> scenes = new List<(string, Action)>();
		internal static object pendingLoad;
		internal static int frame;

		public static void AddScene (string name, Action build) => scenes.Add((name, build));

		public static void Prefab (GameObject go) => objects.Remove(go);

		public static void MouseDown (float x, float y)
		{
			Input.held = true;
			Input.mousePosition = new Vector3(x, y, 0);
		}

		public static void MouseUp ()
		{
			Input.held = false;
			Input.releasing = true;
		}

		public static void KeyDown (KeyCode key) => Input.pressing.Add(key);

		public static void Reset ()
		{
			objects.Clear(); routines.Clear(); invokes.Clear(); doomed.Clear(); touching.Clear(); scenes.Clear(); Log.Clear();
			pendingLoad = null;
			Time.time = 0;
			Time.timeScale = 1;
			Input.held = Input.releasing = Input.released = false;
			Input.pressing.Clear(); Input.pressed.Clear();
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
		}

		public static void Run (float seconds)
		{
			for (float t = 0; t < seconds - 1e-4f; t += 1 / 30f) Step();
		}

		static IEnumerable<MonoBehaviour> Scripts () => GameObject.Live.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>().ToList());

		public static void Step (float dt = 1 / 30f)
		{
			frame++;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.released = Input.releasing;
			Input.releasing = false;
			Input.pressed = new HashSet<KeyCode>(Input.pressing);
			Input.pressing.Clear();

			foreach (var s in Scripts().Where(s => !s.awoken))
			{
				s.awoken = true;
				s.Send("Awake");
				// Unlike Unity, which has no Main message, each script here also gets Main in the
				// same frame, right after Awake.
				s.Send("Main");
			}
			foreach (var s in Scripts().Where(s => s.awoken && s.enabled && !s.started))
			{
				s.started = true;
				s.Send("Start");
			}

			Physics.Simulate(Time.deltaTime);

			foreach (var s in Scripts().Where(s => s.enabled && s.started && s.gameObject.active && !s.destroyed)) s.Send("Update");

			foreach (var r in routines.ToList())
				if (routines.Contains(r) && r.frame < frame && Time.time >= r.until) r.Resume();
			foreach (var i in invokes.ToList())
				if (!i.owner.destroyed && i.owner.gameObject.active && Time.time >= i.next)
				{
					i.next += i.rate;
					i.owner.Send(i.method);
				}

			foreach (var s in Scripts().Where(s => s.enabled && s.started && s.gameObject.active && !s.destroyed)) s.Send("OnGUI");

			foreach (var c in GameObject.Live.SelectMany(o => o.components.OfType<CharacterController>()))
			{
				// The velocity here is the object's displacement from any cause during the step.
				// In Unity, CharacterController.velocity reflects only Move and SimpleMove calls.
				c.velocity = dt > 0 && Time.deltaTime > 0 ? (c.transform.position - c.last) / Time.deltaTime : Vector3.zero;
				c.last = c.transform.position;
			}

			foreach (var d in doomed.ToList()) Remove(d);
			doomed.Clear();
			if (pendingLoad != null) Load();
		}

		static void Remove (Object d)
		{
			d.destroyed = true;
			if (d is GameObject go)
			{
				objects.Remove(go);
				go.components.ForEach(c => c.destroyed = true);
			}
			else ((Component)d).gameObject.components.Remove((Component)d);
			routines.RemoveAll(r => r.owner.destroyed);
			invokes.RemoveAll(i => i.owner.destroyed);
		}

		static void Load ()
		{
			object wanted = pendingLoad;
			int index = wanted is int i ? i : scenes.FindIndex(s => s.name == (string)wanted);
			pendingLoad = null;
			if (index < 0 || index >= scenes.Count)
			{
				Say("LoadLevel " + wanted + " is not in the build list");
				return;
			}
			foreach (var go in objects.Where(o => !o.kept).ToList()) Remove(go);
			touching.Clear();
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index].name;
			Say($"LoadLevel {index} {scenes[index].name}");
			scenes[index].build();
		}

		internal static void Say (string line)
		{
			Log.Add(line);
			Console.WriteLine(line);
		}
	}
}
