// Stand-in for the Unity engine (UnityEngine): objects, components, behaviours, coroutines and the
// frame loop that a Unity player runs. Not Unity: only what the scripts in src/ call, see
// ../shared/ENGINE.md. Host does the player's part for the example and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool dead;
		string objectName = "";
		internal virtual bool Dead => dead;
		public virtual string name { get => objectName; set => objectName = value; }

		public static implicit operator bool(Object o) => !(o is null) && !o.Dead;
		public static bool operator ==(Object a, Object b)
		{
			bool an = !a, bn = !b;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object other ? this == other : o == null && !this;
		public override int GetHashCode() => base.GetHashCode();

		public static void Destroy(Object o) { if (!(o is null)) Engine.doomed.Add(o); }
		public static void DontDestroyOnLoad(Object o) => ((o as Component)?.gameObject ?? (GameObject)o).kept = true;
		public static T[] FindObjectsOfType<T>() where T : Object =>
			Engine.objects.Where(g => g.Live).SelectMany(g => g.components).OfType<T>().ToArray();

		/// <summary>Copies a GameObject with its components' fields and children into the scene.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			// The original is cast to GameObject, so passing a component throws here. Unity
			// instead clones that component's object and returns the copied component.
			var copy = Engine.Copy((GameObject)original, map, null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var pair in map)
				if (pair.Key is Component c && !(c is Transform)) Engine.CopyFields(c, (Component)pair.Value, map);
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool prefab, kept;
		public bool activeSelf { get; private set; } = true;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);
		internal bool Live => !Dead && !prefab && activeInHierarchy;
		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.type) is null) AddComponent(r.type);
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b) Engine.behaviours.Add(b);
			return c;
		}
		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.dead && type.IsInstanceOfType(c));

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.Live && g.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal override bool Dead => dead || gameObject.Dead;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T GetComponentInChildren<T>() where T : Component =>
			GetComponent<T>() ?? transform.children.Select(t => t.GetComponentInChildren<T>()).FirstOrDefault(c => !(c is null));
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			var co = new Engine.Routine { owner = this, body = routine };
			if (co.Advance()) Engine.routines.Add(co);
		}
		public void Invoke(string method, float delay) => StartCoroutine(Later(method, delay));
		IEnumerator Later(string method, float delay)
		{
			yield return new WaitForSeconds(delay);
			Engine.Send(this, method, null);
		}
	}

	public class YieldInstruction { }
	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public class AsyncOperation : YieldInstruction
	{
		internal string scene;
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}
	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	/// <summary>What a Unity player does by itself: scenes, frames and input, for the example and the tests.</summary>
	public static class Host
	{
		internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		/// <summary>The touches of the next frame; Began and Moved turn Stationary after it, Ended ones go.</summary>
		public static readonly List<Touch> Touches = new List<Touch>();
		/// <summary>The keys pressed down in the next frame.</summary>
		public static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();
		public static bool QuitRequested;
		public static string OpenedURL;
		static int fingers;

		public static void Register(string scene, Action build) => builders[scene] = build;
		public static void Load(string scene) => Engine.LoadNow(scene);
		/// <summary>Takes an object and its children out of the scene, for Instantiate to copy.</summary>
		public static GameObject Prefab(GameObject go)
		{
			go.prefab = true;
			foreach (var child in go.transform.children) Prefab(child.gameObject);
			return go;
		}
		public static void Step(float frame = 1f / 60) => Engine.Frame(frame);
		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds * 60); i > 0; i--) Step();
		}
		public static int Press(float x, float y)
		{
			Touches.Add(new Touch { position = new Vector2(x, y), phase = TouchPhase.Began, fingerId = ++fingers });
			return fingers;
		}
		public static void Release(int finger)
		{
			int i = Touches.FindIndex(t => t.fingerId == finger);
			Touches[i] = new Touch { position = Touches[i].position, phase = TouchPhase.Ended, fingerId = finger };
		}
		public static void Tap(float x, float y)
		{
			int finger = Press(x, y);
			Step();
			Release(finger);
			Step();
		}

		public static void Reset()
		{
			foreach (var g in Engine.objects) g.dead = true;
			Engine.objects.Clear(); Engine.behaviours.Clear(); Engine.routines.Clear(); Engine.doomed.Clear();
			Engine.touching.Clear(); Engine.colliding.Clear();
			Engine.pendingLoad = null; Engine.loading = null; Engine.frame = 0; Engine.physicsClock = 0;
			builders.Clear(); Touches.Clear(); Keys.Clear(); GUI.boxes.Clear();
			Time.time = Time.deltaTime = 0; Time.timeScale = 1; Time.fixedDeltaTime = 0.02f;
			Screen.SetResolution(1134, 638, true);
			Application.loadedLevelName = ""; Application.reachability = null;
			QuitRequested = false; OpenedURL = null; Cursor.visible = true; AudioListener.volume = 1;
		}
	}

	internal static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		internal static HashSet<(Collider, Collider)> colliding = new HashSet<(Collider, Collider)>();
		internal static string pendingLoad;
		internal static AsyncOperation loading;
		internal static int frame;
		internal static float physicsClock;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal class Routine
		{
			internal MonoBehaviour owner;
			internal IEnumerator body;
			float until;
			int since;
			bool timed;

			internal bool Ready => timed ? Time.timeScale > 0 && Time.time >= until - 1e-4f : frame > since;

			/// <summary>Runs the body up to its next yield; false once it has ended.</summary>
			internal bool Advance()
			{
				try
				{
					if (!body.MoveNext()) return false;
				}
				catch (Exception e)
				{
					Console.Error.WriteLine(e);
					return false;
				}
				timed = body.Current is WaitForSeconds;
				if (timed) until = Time.time + ((WaitForSeconds)body.Current).seconds;
				since = frame;
				return true;
			}
		}

		static bool Live(MonoBehaviour b) => b.enabled && b.gameObject.Live;

		/// <summary>Calls a message by name with its one parameter or none; an IEnumerator result runs as a coroutine.</summary>
		internal static void Send(MonoBehaviour target, string name, object arg)
		{
			var type = target.GetType();
			if (!methods.TryGetValue((type, name), out var method))
			{
				for (var t = type; method is null && t != typeof(MonoBehaviour); t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
				methods[(type, name)] = method;
			}
			if (method is null) return;
			try
			{
				var result = method.Invoke(target, method.GetParameters().Length == 1 ? new[] { arg } : null);
				if (result is IEnumerator routine) target.StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}

		static void SendAll(string name)
		{
			foreach (var b in behaviours.ToList())
				if (Live(b) && b.started) Send(b, name, null);
		}

		internal static void SendToObject(GameObject go, string name, object arg)
		{
			foreach (var b in go.components.OfType<MonoBehaviour>().ToList()) Send(b, name, arg);
		}

		internal static void Frame(float length)
		{
			frame++;
			Time.deltaTime = length * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var b in behaviours.ToList())
				if (!b.started && Live(b))
				{
					b.started = true;
					Send(b, "Start", null);
				}
			for (physicsClock += Time.deltaTime; physicsClock >= Time.fixedDeltaTime - 1e-6f; physicsClock -= Time.fixedDeltaTime)
			{
				SendAll("FixedUpdate");
				Physics.Step();
			}
			SendAll("Update");
			foreach (var co in routines.ToList())
				if (co.owner.Dead || (co.Ready && !co.Advance())) routines.Remove(co);
			GUI.boxes.Clear();
			SendAll("OnGUI");
			EndFrame();
		}

		static void EndFrame()
		{
			foreach (var o in doomed.ToList())
			{
				if (o is GameObject g) Kill(g);
				else if (o is Component c && !c.Dead)
				{
					c.dead = true;
					c.gameObject.components.Remove(c);
					if (c is MonoBehaviour b) behaviours.Remove(b);
				}
			}
			doomed.Clear();
			for (int i = 0; i < Host.Touches.Count; i++)
			{
				var t = Host.Touches[i];
				if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) Host.Touches.RemoveAt(i--);
				else Host.Touches[i] = new Touch { position = t.position, phase = TouchPhase.Stationary, fingerId = t.fingerId };
			}
			Host.Keys.Clear();
			if (pendingLoad != null)
			{
				var scene = pendingLoad;
				pendingLoad = null;
				LoadNow(scene);
			}
			if (loading != null)
			{
				// Progress climbs a fixed 0.3 per frame (0.3, 0.6, 0.9), and the next frame loads
				// the scene and sets isDone. Unity's progress follows the real load instead.
				if (loading.progress < 0.9f) loading.progress = Math.Min(0.9f, loading.progress + 0.3f);
				else
				{
					var op = loading;
					loading = null;
					LoadNow(op.scene);
					op.progress = 1;
					op.isDone = true;
				}
			}
		}

		static void Kill(GameObject g)
		{
			foreach (var child in g.transform.children.ToList()) Kill(child.gameObject);
			g.dead = true;
			g.transform.parent?.children.Remove(g.transform);
			objects.Remove(g);
			behaviours.RemoveAll(b => b.gameObject == (object)g);
		}

		internal static void LoadNow(string scene)
		{
			foreach (var g in objects.Where(g => g.transform.parent is null && !g.kept).ToList()) Kill(g);
			Application.loadedLevelName = scene;
			// A scene with no registered builder loads empty here, while Unity logs an error and
			// does not load a scene missing from the build.
			if (Host.builders.TryGetValue(scene, out var build)) build();
		}

		internal static GameObject Copy(GameObject original, Dictionary<Object, Object> map, Transform parent)
		{
			var copy = new GameObject(original.name) { tag = original.tag };
			copy.SetActive(original.activeSelf);
			map[original] = copy;
			map[original.transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			foreach (var c in original.components)
				if (!(c is Transform)) map[c] = copy.AddComponent(c.GetType());
			foreach (var child in original.transform.children) Copy(child.gameObject, map, copy.transform);
			return copy;
		}

		/// <summary>Copies what Unity serializes: public fields of scripts, every field of the engine's own parts.</summary>
		internal static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			if (from is Behaviour fb) ((Behaviour)to).enabled = fb.enabled;
			for (var t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Private script fields are skipped even when marked SerializeField, which
					// Unity copies.
					if (f.IsDefined(typeof(NonSerializedAttribute)) || !(f.IsPublic || t.Namespace == "UnityEngine")) continue;
					object value = f.GetValue(from);
					if (value is Object o && map.TryGetValue(o, out var mapped)) value = mapped;
					if (value is Object[] array)
					{
						var copied = (Object[])array.Clone();
						for (int i = 0; i < copied.Length; i++)
							if (!(copied[i] is null) && map.TryGetValue(copied[i], out var m)) copied[i] = m;
						value = copied;
					}
					// Values other than objects and object arrays are assigned as they are. An int
					// array or a List is therefore shared by original and clone, where Unity's
					// serialized copy gives the clone its own, and object references inside lists
					// are not remapped.
					f.SetValue(to, value);
				}
		}
	}
}
