// Stand-in for the Unity engine (UnityEngine): time, input, screen, application and scene loading,
// random numbers, and plain holders for sound, animation, lights and the old GUI. Nothing is drawn or
// played. Not Unity: only what the scripts in src/ call, see ../shared/ENGINE.md.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime, time, timeScale = 1, fixedDeltaTime = 0.02f;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	/// <summary>
	/// Only Q is defined here, while Unity's KeyCode names every key, so the key command accepts
	/// only Q.
	/// </summary>
	public enum KeyCode { Q }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
		public int fingerId { get; set; }
	}

	public static class Input
	{
		public static int touchCount => Host.Touches.Count;
		public static Touch GetTouch(int index) => Host.Touches[index];
		public static bool GetKeyDown(KeyCode key) => Host.Keys.Contains(key);
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1134;
		public static int height { get; private set; } = 638;
		/// <summary>
		/// The fullscreen argument is ignored, unlike Unity, which also switches the fullscreen
		/// mode.
		/// </summary>
		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		/// <summary>A folder of this machine; the host may point it elsewhere.</summary>
		public static string persistentDataPath =
			System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "game");
		internal static NetworkReachability? reachability;

		/// <summary>From this machine's network interfaces, unless a test has set it.</summary>
		public static NetworkReachability internetReachability
		{
			get => reachability ?? (NetworkInterface.GetAllNetworkInterfaces().Any(n =>
				n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
				? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable);
			set => reachability = value;
		}

		public static void LoadLevel(string name) => Engine.pendingLoad = name;
		public static AsyncOperation LoadLevelAsync(string name) => Engine.loading = new AsyncOperation { scene = name };
		public static void Quit() => Host.QuitRequested = true;
		/// <summary>
		/// Nothing opens: the URL is printed and stored, where Unity hands it to the system's
		/// browser.
		/// </summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
			Host.OpenedURL = url;
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		/// <summary>With ints the maximum is left out.</summary>
		public static int Range(int min, int max) => max > min ? random.Next(min, max) : min;
		/// <summary>With floats the maximum can come out.</summary>
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public float xMax => x + width;
		public float yMax => y + height;
		public override string ToString() => $"({x:F0}, {y:F0}, {width:F0}, {height:F0})";
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color(1, 1, 1, 1);
	}

	public class AudioClip : Object { }
	public class Texture : Object { }
	public class GUISkin : Object { }
	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1, pitch = 1;
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Nothing sounds, and isPlaying stays true until Stop, while in Unity it turns false when
		/// the clip ends.
		/// </summary>
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> integers = new Dictionary<string, int>();
		public float speed = 1;
		public void SetInteger(string name, int value) => integers[name] = value;
		public int GetInteger(string name) => integers.TryGetValue(name, out int value) ? value : 0;
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Color color = Color.white;
		public Texture texture;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public Vector2 pixelOffset;
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static Color color = Color.white;
		/// <summary>The boxes drawn in the last OnGUI, for the host.</summary>
		public static readonly List<(Rect rect, string text)> boxes = new List<(Rect, string)>();
		public static void Box(Rect position, string text) => boxes.Add((position, text));
	}

	public static class Cursor
	{
		public static bool visible = true;
	}
}
