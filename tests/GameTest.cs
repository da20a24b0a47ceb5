using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty engine, the scripts' statics as at start-up, and a save folder of its own.</summary>
public abstract class GameTest : IDisposable
{
	protected readonly string data = Path.Combine(Path.GetTempPath(), "gametest-" + Guid.NewGuid().ToString("N"));

	static readonly (FieldInfo field, object value)[] initial = typeof(INICIO).Assembly.GetTypes()
		.Where(t => !t.Name.Contains('<'))
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly)
		.Select(f => (f, f.GetValue(null) is Array a ? a.Clone() : f.GetValue(null))).ToArray();

	protected GameTest()
	{
		Host.Reset();
		foreach (var (field, value) in initial)
			field.SetValue(null, value is Array array ? array.Clone() : value);
		Directory.CreateDirectory(data);
		Application.persistentDataPath = data;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
	}

	public void Dispose() => Directory.Delete(data, true);

	protected static T Add<T>(string name, float x = 0, float y = 0, float z = 0) where T : Component
	{
		var go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		return go.AddComponent<T>();
	}

	/// <summary>A menu button as a scene holds it: a GUITexture rect of 100x50, an AudioSource and Boton.</summary>
	protected static GameObject Button(string name, float x, float y, GameObject parent = null)
	{
		var go = new GameObject(name);
		go.transform.parent = parent?.transform;
		go.AddComponent<GUITexture>().pixelInset = new Rect(x, y, 100, 50);
		go.AddComponent<AudioSource>();
		go.AddComponent<Boton>();
		return go;
	}

	protected static void TapOn(GameObject button)
	{
		var r = button.GetComponent<GUITexture>().pixelInset;
		Host.Tap(r.x + r.width / 2, r.y + r.height / 2);
	}

	/// <summary>INICIO with every object it names, its camera holding a Camera.</summary>
	protected static INICIO Hud()
	{
		var hud = Add<INICIO>("INICIO");
		foreach (var field in typeof(INICIO).GetFields().Where(f => f.FieldType == typeof(GameObject)))
			field.SetValue(hud, new GameObject(field.Name));
		hud.CamBASIC.AddComponent<Camera>();
		return hud;
	}

	protected static BarrasCarga Bar()
	{
		Add<GUITexture>("Barra").pixelInset = new Rect(0, 0, 567, 20);
		return GameObject.Find("Barra").AddComponent<BarrasCarga>();
	}

	/// <summary>The player's body: a capsule with a Rigidbody, named and tagged "Player".</summary>
	protected static CapsuleCollider Player(float x = 0, float y = 0, float z = 0)
	{
		var player = Add<CapsuleCollider>("Player", x, y, z);
		player.gameObject.AddComponent<Rigidbody>();
		player.tag = "Player";
		return player;
	}

	/// <summary>A trigger of the given radius holding the script T.</summary>
	protected static T Trigger<T>(string name, float x, float z, float radius = 1) where T : Component
	{
		var trigger = Add<CapsuleCollider>(name, x, 0, z);
		trigger.isTrigger = true;
		trigger.radius = radius;
		trigger.gameObject.AddComponent<AudioSource>();
		return trigger.gameObject.AddComponent<T>();
	}

	protected static void MoveTo(Component body, float x, float z)
	{
		body.transform.position = new Vector3(x, 0, z);
		Host.Run(0.05f);
	}

	protected static int Count(string name) => UnityEngine.Object.FindObjectsOfType<Transform>().Count(t => t.name == name);

	protected static GameObject Child(string name, GameObject parent)
	{
		var go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}
}
