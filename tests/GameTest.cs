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

	protected GameTest()
	{
		Host.Reset();
		foreach (var type in typeof(INICIO).Assembly.GetTypes().Where(t => !t.Name.Contains('<')))
		{
			foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly) field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
			type.TypeInitializer?.Invoke(null, null);
		}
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

	protected static GameObject Child(string name, Component parent)
	{
		var go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}
}
