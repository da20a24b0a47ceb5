// The start: a short host that does a Unity player's part. It builds the scenes "Menu" and "0" from
// the real scripts, loads "Menu" and plays frames from commands read on standard input:
//   tap X Y        a touch begins at screen point X,Y for one frame and ends the next
//   hold X Y SECS  a touch begins there and is held
//   key K          a key (a KeyCode name) is pressed for one frame
//   wait SECS      frames of 1/60 s
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Parenting happens before the position is set, so x, y and z are world coordinates even for a
	/// child. A null parent leaves the object at the scene root.
	/// </summary>
	static T Add<T>(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null) where T : Component
	{
		var go = new GameObject(name);
		go.transform.parent = parent?.transform;
		go.transform.position = new Vector3(x, y, z);
		return go.AddComponent<T>();
	}

	/// <summary>
	/// Every button is a 150 by 60 pixel GUITexture with its lower-left corner at x, y. It carries
	/// its own AudioSource beside Boton, and Show finds buttons by their Boton.
	/// </summary>
	static GameObject Button(string name, float x, float y, GameObject parent = null)
	{
		var button = Add<GUITexture>(name, parent: parent);
		button.pixelInset = new Rect(x, y, 150, 60);
		button.gameObject.AddComponent<AudioSource>();
		button.gameObject.AddComponent<Boton>();
		return button.gameObject;
	}

	static void LoadingBar()
	{
		var bar = Add<GUITexture>("BarrasCarga");
		bar.pixelInset = new Rect(283, 40, 567, 20);
		// Barra gets a blank Texture rather than staying null.
		bar.gameObject.AddComponent<BarrasCarga>().Barra = new Texture();
	}

	/// <summary>
	/// Engine.LoadNow calls this each time "Menu" loads, after the previous scene's root objects
	/// are gone.
	/// </summary>
	static void Menu()
	{
		Add<Conexion>("Conexion");
		Add<PuntodeControl>("PuntodeControl");
		Button("Start", 492, 400);
		var continues = Button("Continue", 492, 300);
		Button("Exit", 492, 200);
		Add<CargaINI>("CargaINI").continues = continues;
		Add<Carga>("Carga").Obj = Add<GUITexture>("Cargando").gameObject;
		LoadingBar();
		Add<AudioSource>("Musica").gameObject.AddComponent<musica>();
	}

	/// <summary>
	/// Builds scene "0": the player with its camera, the HUD and one ammo pickup, all made when the
	/// scene loads.
	/// </summary>
	static void Level()
	{
		LoadingBar();
		var player = Add<CapsuleCollider>("Player");
		player.tag = "Player";
		player.gameObject.AddComponent<Rigidbody>();
		player.gameObject.AddComponent<Rotar>();
		var sticks = player.gameObject.AddComponent<TouchController>();
		// The right stick's centre of 984 is 150 px in from the right edge of the default 1134 px
		// screen. That mirrors the left stick at 150.
		sticks.sticks = new[]
		{
			new TouchStick { center = new Vector2(150, 150), radius = 100 },
			new TouchStick { center = new Vector2(984, 150), radius = 100 },
		};
		// The camera is a child 0.8 above the player's origin, so it moves and turns with the
		// player; the tag lets Camera.main find it.
		var camera = Add<Camera>("CAM", 0, 0.8f, 0, player.gameObject);
		camera.tag = "MainCamera";
		var control = player.gameObject.AddComponent<Control1>();
		control.ctrl = sticks;
		control.Player = player.gameObject;
		control.CAM = camera.gameObject;

		var hud = Add<INICIO>("INICIO");
		// Each public GameObject field of INICIO gets an empty object named after it. Without
		// this, SAVE and Volver below would be null and their YES/NO buttons would land at the
		// root instead of following the panel's active state.
		foreach (var field in typeof(INICIO).GetFields().Where(f => f.FieldType == typeof(GameObject)))
			field.SetValue(hud, new GameObject(field.Name));
		hud.CamBASIC = camera.gameObject;
		Button("Save", 950, 560);
		Button("ExitGame", 30, 560);
		foreach (var panel in new[] { hud.SAVE, hud.Volver })
		{
			Button("YES", 400, 300, panel);
			Button("NO", 600, 300, panel);
		}
		Add<PuntodeControl>("PuntodeControl");
		Add<GUIText>("Balas1").gameObject.AddComponent<Balas1>();

		// A trigger 4 units along z from the player's start. Trigger messages need a Rigidbody on
		// one side, which the player has.
		var ammo = Add<CapsuleCollider>("Ammo", 0, 0, 4);
		ammo.isTrigger = true;
		ammo.gameObject.AddComponent<AudioSource>();
		var pickup = ammo.gameObject.AddComponent<Ammo>();
		pickup.ID = 1;
		pickup.OBJ = Add<Renderer>("Caja", 0, 0, 4, ammo.gameObject).gameObject;
	}

	/// <summary>
	/// Shows the scene name, the player's position if a live Player exists, each enabled GUIText
	/// and each live button's rectangle.
	/// </summary>
	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevelName);
		var player = GameObject.Find("Player");
		if (player) Console.WriteLine("  player " + player.transform.position);
		foreach (var label in UnityEngine.Object.FindObjectsOfType<GUIText>().Where(l => l.enabled))
			Console.WriteLine($"  label {label.name}: {label.text}");
		foreach (var button in UnityEngine.Object.FindObjectsOfType<Boton>())
			Console.WriteLine($"  button {button.name} {button.GetComponent<GUITexture>().pixelInset}");
	}

	public static void Main()
	{
		Console.WriteLine("saves go to " + Application.persistentDataPath + "/sth/");
		Host.Register("Menu", Menu);
		Host.Register("0", Level);
		// Load builds the menu at once; the Step runs its Start methods and one frame before the
		// first Show.
		Host.Load("Menu");
		Host.Step();
		Show();
		string line;
		// Ends when a script calls Application.Quit or input runs out.
		while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
		{
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// The invariant culture reads "0.5" alike everywhere. A missing word or bad number
			// throws and ends the program.
			float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
			if (words.Length == 0) continue;
			switch (words[0])
			{
				case "tap": Host.Tap(Number(1), Number(2)); break;
				// For example, "hold 100 200 0.5" runs round(0.5×60) = 30 frames with the touch.
				// It then marks the touch Ended and steps once more, so scripts see the release.
				case "hold":
					int finger = Host.Press(Number(1), Number(2));
					Host.Run(Number(3));
					Host.Release(finger);
					Host.Step();
					break;
				// An unknown key name makes Enum.Parse throw; EndFrame clears Keys, so the press
				// lasts one frame.
				case "key": Host.Keys.Add(Enum.Parse<KeyCode>(words[1])); Host.Step(); break;
				case "wait": Host.Run(Number(1)); break;
				// The continue skips Show.
				default: Console.WriteLine("commands: tap X Y, hold X Y SECONDS, key K, wait SECONDS"); continue;
			}
			Show();
		}
		if (Host.QuitRequested) Console.WriteLine("quit");
	}
}
