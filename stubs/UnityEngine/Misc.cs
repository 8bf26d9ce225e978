// Stand-in for the game engine: sound, camera, materials, saved values, scene loading, input, time
// and the GUI, as src/ calls them. Sounds and animations are only written to Engine.Log.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public float time;

		public void Play () => PlayClipAtPoint(clip, transform.position, volume);

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position, float volume = 1) =>
			Engine.Say($"Play {clip?.name} {volume.ToString("0.###", CultureInfo.InvariantCulture)}");
	}

	public class Animation : Behaviour
	{
		public bool Play (string animation)
		{
			Engine.Say("Animation " + animation);
			return true;
		}
	}

	public enum CameraClearFlags { SolidColor }

	public class Camera : Behaviour
	{
		public Color backgroundColor;
		public CameraClearFlags clearFlags;
		public float fieldOfView = 60, farClipPlane = 1000, nearClipPlane = 0.3f;
		public bool useOcclusionCulling = true;

		public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

		float Tan => MathF.Tan(fieldOfView * Mathf.Deg2Rad / 2);
		float Aspect => (float)Screen.width / Screen.height;

		public Ray ScreenPointToRay (Vector3 position)
		{
			var local = new Vector3((position.x / Screen.width * 2 - 1) * Tan * Aspect, (position.y / Screen.height * 2 - 1) * Tan, 1);
			return new Ray { origin = transform.position, direction = (transform.rotation * local).normalized };
		}

		public Vector3 WorldToViewportPoint (Vector3 position)
		{
			var p = transform.rotation.inverse * (position - transform.position);
			return new Vector3((p.x / (p.z * Tan * Aspect) + 1) / 2, (p.y / (p.z * Tan) + 1) / 2, p.z);
		}
	}

	public class Material : Object
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public void SetFloat (string name, float value) => floats[name] = value;
		public float GetFloat (string name) => floats.GetValueOrDefault(name);
		public void SetColor (string name, Color value) => colors[name] = value;
		public Color GetColor (string name) => colors.GetValueOrDefault(name);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = { new Material() };
		public Material material => materials[0];

		/// <summary>Whether the main camera has it in view.</summary>
		public bool isVisible
		{
			// Only the main camera and the object's position point count here. Unity's isVisible
			// is true when any camera, the editor's included, renders the renderer's bounds.
			get
			{
				var c = Camera.main;
				if (!enabled || c == null) return false;
				var v = c.WorldToViewportPoint(transform.position);
				return v.z > c.nearClipPlane && v.z < c.farClipPlane && v.x >= 0 && v.x <= 1 && v.y >= 0 && v.y <= 1;
			}
		}
	}

	public static class RenderSettings
	{
		public static bool fog;
		public static float fogDensity;
		public static Color fogColor, ambientLight;
	}

	public static class Shader
	{
		/// <summary>
		/// The body is empty, so nothing is warmed up here.
		/// </summary>
		public static void WarmupAllShaders () { }
	}

	public static class Debug
	{
		public static void Log (object message) => Engine.Say("Log " + message);
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		static string Path => Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs";

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (File.Exists(Path))
					foreach (var f in File.ReadAllLines(Path).Select(l => l.Split('\t')).Where(f => f.Length == 3))
						values[f[0]] = f[1] == "i" ? int.Parse(f[2]) : f[1] == "f" ? float.Parse(f[2], CultureInfo.InvariantCulture) : f[2];
				AppDomain.CurrentDomain.ProcessExit += (s, e) => Save();
				return values;
			}
		}

		public static int GetInt (string key, int defaultValue = 0) => Values.GetValueOrDefault(key) is int v ? v : defaultValue;
		public static float GetFloat (string key, float defaultValue = 0) => Values.GetValueOrDefault(key) is float v ? v : defaultValue;
		public static string GetString (string key) => Values.GetValueOrDefault(key) as string ?? "";
		public static void SetInt (string key, int value) => Values[key] = value;
		public static void SetFloat (string key, float value) => Values[key] = value;
		public static void SetString (string key, string value) => Values[key] = value;
		public static void DeleteAll () => Values.Clear();

		public static void Save () => File.WriteAllLines(Path, Values.Select(v =>
			$"{v.Key}\t{(v.Value is int ? "i" : v.Value is float ? "f" : "s")}\t{Convert.ToString(v.Value, CultureInfo.InvariantCulture)}"));
	}

	public enum RuntimePlatform { Android, OSXWebPlayer, WindowsWebPlayer }

	public static class Application
	{
		/// <summary>
		/// The platform is fixed as Android whatever the host. Unity reports the platform actually
		/// running.
		/// </summary>
		public static RuntimePlatform platform => RuntimePlatform.Android;
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; } = "";
		public static void LoadLevel (int index) => Engine.pendingLoad = index;
		public static void LoadLevel (string name) => Engine.pendingLoad = name;
		public static void OpenURL (string url) => Engine.Say("OpenURL " + url);
		public static void Quit () => Engine.Say("Quit");
	}

	public enum KeyCode { Escape, Home, Menu }

	public static class Input
	{
		internal static bool held, releasing, released;
		internal static HashSet<KeyCode> pressing = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();
		public static Vector3 mousePosition { get; internal set; }
		/// <summary>
		/// Only button 0 can be down here, and every other button gives false. Unity tracks each
		/// mouse button.
		/// </summary>
		public static bool GetMouseButton (int button) => button == 0 && held;
		public static bool GetMouseButtonUp (int button) => button == 0 && released;
		public static bool GetKeyDown (KeyCode key) => pressed.Contains(key);
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed at 800 by 480 and can be assigned. In Unity these are read-only and
		/// come from the real display.
		/// </summary>
		public static int width = 800, height = 480;
	}

	public class Texture2D : Object { }

	public class GUISkin : Object { }

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		public static GUISkin skin;

		/// <summary>
		/// The body is empty, so nothing is drawn. Unity draws the label.
		/// </summary>
		public static void Label (Rect position, string text, GUIStyle style) { }

		/// <summary>True in the frame whose release falls inside the button (GUI y counts from the top).</summary>
		public static bool Button (Rect position, string text) =>
			Input.released && position.Contains(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = new Color(0, 0, 0, 1);
	}

	public class Slider : Behaviour
	{
		public float value;
	}
}

namespace UnityEngine.SceneManagement
{
	// The scripts only import this namespace; a namespace exists in an assembly only with a type in it.
	static class SceneManager { }
}
