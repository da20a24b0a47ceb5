/*
 * Builds menu and game scenes from Button, Hud and Bar, drives them with taps, presses and scene
 * loads registered by name, and checks loads, pauses, save files in the test's own folder, and
 * screen scaling. Every button carries the same Boton, so its name alone sets what a tap does.
 * Taps hit button centres: a 100x50 button at (300, 100) is tapped at (350, 125).
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void StartResetsAndLoadsTheFirstLevelOnlyWithANetworkAndATapOnIt()
	{
		// The Menu builder reruns on each load, and Carga receives the picture shown while
		// loading.
		GameObject start = null, picture = new GameObject("Cargando");
		Host.Register("Menu", () =>
		{
			Add<Conexion>("Conexion");
			start = Button("Start", 100, 100);
			Add<Carga>("Carga").Obj = picture;
			Add<TrasCargar>("Logo");
			Bar();
		});
		Host.Register("0", () => Bar());
		Host.Load("Menu");
		INICIO.Balas1 = 9;
		// With no network the Start tap does nothing, and neither does a tap elsewhere: the scene
		// stays Menu, CARGANDO false and Balas1 at 9.
		Application.internetReachability = NetworkReachability.NotReachable;
		TapOn(start);
		Host.Run(0.5f);
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Host.Tap(400, 400);
		Host.Run(0.5f);
		Assert.Equal(("Menu", false, 9), (Application.loadedLevelName, INICIO.CARGANDO, INICIO.Balas1));
		TapOn(start);
		Host.Run(0.1f);
		// Within 0.1 s with a network the load is running: Balas1 is reset to 0, the picture
		// shows, Logo is gone and the bar is part filled, between 1 and 566 of 567 pixels.
		Assert.Equal((true, 0, true), (INICIO.CARGANDO, INICIO.Balas1, picture.activeSelf));
		Assert.Null(GameObject.Find("Logo"));
		Assert.InRange(GameObject.Find("Barra").GetComponent<GUITexture>().pixelInset.width, 1, 566);
		Host.Run(0.1f);
		// Another 0.1 s ends in scene 0, with CARGANDO and async cleared.
		Assert.Equal(("0", false, null), (Application.loadedLevelName, INICIO.CARGANDO, INICIO.async));
	}

	[Fact]
	public void ContinueShowsOnlyWithASaveAndPutsThePlayerBackInTheSavedLevel()
	{
		GameObject continues = null;
		Host.Register("Menu", () =>
		{
			Add<Conexion>("Conexion");
			Add<PuntodeControl>("PuntodeControl");
			continues = Button("Continue", 100, 100);
			Add<CargaINI>("CargaINI").continues = continues;
		});
		Host.Register("2", () => { Bar(); new GameObject("Player"); });
		Host.Load("Menu");
		Host.Run(0.1f);
		Assert.True(Directory.Exists(Path.Combine(data, "sth")));
		// PuntodeControl creates the sth folder, and with no save Continue stays hidden.
		Assert.False(continues.activeSelf);
		INICIO.ESCENA = "2"; INICIO.XXX = 4; INICIO.ZZZ = 6; INICIO.ROT = 0.5f; INICIO.GUARDADO = true; INICIO.Salvar = true;
		Host.Step();
		// The frame with GUARDADO and Salvar saves these values. Changing them afterwards shows
		// that the reload reads them back from disk.
		INICIO.GUARDADO = false; INICIO.XXX = 0;
		Host.Load("Menu");
		Host.Run(0.1f);
		Assert.True(continues.activeSelf);
		TapOn(continues);
		Host.Run(0.3f);
		var player = GameObject.Find("Player").transform;
		// Continue loads scene 2 and puts the player back at x 4, z 6 with rotation y 0.5.
		Assert.Equal(("2", 4f, 6f, 0.5f), (Application.loadedLevelName, player.position.x, player.position.z, player.localRotation.y));
	}

	[Fact]
	public void SaveYesWritesTheStateThatLoadReadsBackAndNoOnlyCloses()
	{
		var hud = Hud();
		var save = Button("Save", 100, 100);
		var yes = Button("YES", 300, 100, hud.SAVE);
		var no = Button("NO", 500, 100, hud.SAVE);
		Add<PuntodeControl>("PuntodeControl");
		var player = Add<CapsuleCollider>("Player", 5, 1, 7);
		player.gameObject.AddComponent<Control1>();
		player.gameObject.AddComponent<Rotar>();
		player.transform.rotation = Quaternion.Euler(0, 90, 0);
		Host.Step();
		TapOn(save);
		Host.Run(0.1f);
		Assert.Equal((0f, true, true), (Time.timeScale, INICIO.SALVAR, hud.SAVE.activeSelf));
		TapOn(no);
		Host.Run(0.2f);
		// Save pauses the game and opens the SAVE panel. NO resumes, closes the panel and writes
		// nothing, so no sth folder exists.
		Assert.Equal((1f, false, false), (Time.timeScale, INICIO.SALVAR, Directory.Exists(Path.Combine(data, "sth"))));
		TapOn(save);
		Host.Run(0.1f);
		TapOn(yes);
		Host.Run(0.2f);
		Assert.Equal((1f, false, true), (Time.timeScale, INICIO.SALVAR, INICIO.GUARDADO));
		// YES resumes, sets GUARDADO and writes three files.
		foreach (var name in new[] { "sth.txt", "sthi1.txt", "sthi2.txt" }) Assert.True(File.Exists(Path.Combine(data, "sth", name)));
		var file = Path.Combine(data, "sth", "sth.txt");
		INICIO.XXX = INICIO.ZZZ = INICIO.ROT = 0;
		screen.toc = true;
		INICIO.Cargar = true;
		player.gameObject.SetActive(false);
		Host.Step();
		// With screen.toc set and the player inactive, one frame of Cargar restores x 5, z 7 and
		// the saved rotation, then clears Cargar.
		Assert.Equal((5f, 7f, player.transform.localRotation.y, false), (INICIO.XXX, INICIO.ZZZ, INICIO.ROT, INICIO.Cargar));
		// Cut to its first 24 lines, the file still restores XXX and clears Cargar.
		File.WriteAllLines(file, File.ReadAllLines(file)[..24]);
		INICIO.XXX = 0;
		INICIO.Cargar = true;
		Host.Step();
		Assert.Equal((5f, false), (INICIO.XXX, INICIO.Cargar));
	}

	[Fact]
	public void ConfigPausesAndTheTrackSetsSensityUntilNoCloses()
	{
		var hud = Hud();
		var config = Button("Config", 100, 100);
		var no = Button("NO", 100, 500, hud.Config);
		var track = Child("Handle", hud.Config);
		track.AddComponent<GUITexture>().pixelInset = new Rect(390, 300, 20, 20);
		track.AddComponent<AudioSource>();
		track.AddComponent<Scrollbars>();
		INICIO.Confi = true;
		TapOn(config);
		Host.Run(0.2f);
		// While Confi is true, the Config tap does not open the panel.
		Assert.False(INICIO.Configu);
		INICIO.Confi = false;
		TapOn(config);
		Host.Run(0.2f);
		Assert.Equal((0f, true, true), (Time.timeScale, INICIO.Configu, hud.Config.activeSelf));
		int finger = Host.Press(400, 310);
		Host.Step();
		Host.Touches[0] = new Touch { position = new Vector2(500, 310), phase = TouchPhase.Moved, fingerId = finger };
		Host.Step();
		Host.Release(finger);
		Host.Step();
		// Pressing the 20-pixel handle at x 400, dragging to 500 and releasing moves the handle
		// 100 pixels, from 390 to 490, and sets Sensity to 110.
		Assert.Equal((110f, 490f), (INICIO.Sensity, track.GetComponent<GUITexture>().pixelInset.x));
		TapOn(no);
		Host.Run(0.2f);
		Assert.Equal((1f, false, false), (Time.timeScale, INICIO.Configu, hud.Config.activeSelf));
	}

	[Fact]
	public void ExitGamePausesYesResumesAndNoLoadsTheMenu()
	{
		Host.Register("Menu", () => Bar());
		Host.Register("0", () =>
		{
			var hud = Hud();
			Button("ExitGame", 100, 100);
			Button("YES", 300, 100, hud.Volver);
			Button("NO", 500, 100, hud.Volver);
		});
		Host.Load("0");
		TapOn(GameObject.Find("ExitGame"));
		Host.Run(0.1f);
		Assert.Equal((0f, true), (Time.timeScale, INICIO.VOLVER));
		// YES at (350, 125) resumes without leaving scene 0, while NO at (550, 125) loads Menu.
		Host.Tap(350, 125);
		Host.Run(0.2f);
		Assert.Equal((1f, false, "0"), (Time.timeScale, INICIO.VOLVER, Application.loadedLevelName));
		TapOn(GameObject.Find("ExitGame"));
		Host.Run(0.1f);
		Host.Tap(550, 125);
		Host.Run(0.3f);
		Assert.Equal((1f, false, "Menu", false), (Time.timeScale, INICIO.VOLVER, Application.loadedLevelName, INICIO.CARGANDO));
	}

	[Fact]
	public void DeathResetsAndLoadsTheDeathSceneWhereSaveIsPutAway()
	{
		Host.Register("Death", () =>
		{
			Bar();
			Button("Save", 100, 100);
			var bar = Add<GUITexture>("Save");
			bar.gameObject.AddComponent<AudioSource>();
			bar.gameObject.AddComponent<Scrollbars>();
		});
		Add<Conexion>("Conexion");
		var death = Button("Death", 100, 100);
		INICIO.ENERGIA = 0;
		TapOn(death);
		Host.Run(0.3f);
		// With energy 0, the Death button loads Death and restores energy to 100.
		Assert.Equal(("Death", 100f, false), (Application.loadedLevelName, INICIO.ENERGIA, INICIO.CARGANDO));
		// The Save found here sits at y 9000. After the Save tap, SALVAR is false, time runs, one
		// Boton is left and no Scrollbars remain.
		Assert.Equal(9000f, GameObject.Find("Save").transform.position.y);
		TapOn(GameObject.Find("Save"));
		Host.Run(0.2f);
		Assert.Equal((false, 1f), (INICIO.SALVAR, Time.timeScale));
		Assert.Single(Object.FindObjectsOfType<Boton>());
		Assert.Empty(Object.FindObjectsOfType<Scrollbars>());
	}

	[Fact]
	public void ExitQuitsUnlessALoadIsRunning()
	{
		var exit = Button("Exit", 100, 100);
		INICIO.CARGANDO = true;
		// Exit is checked straight after Host.Tap, with no Step, and a running load blocks the
		// quit.
		TapOn(exit);
		Assert.False(Host.QuitRequested);
		INICIO.CARGANDO = false;
		TapOn(exit);
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void ResolutionButtonsSaveTheChoiceAndReloadTheMenuAtItsSize()
	{
		Host.Register("Menu", () => new GameObject("Menu"));
		var panel = Add<congi>("congi");
		panel.config = new GameObject("Panel");
		panel.Este1 = new GameObject("Este1"); panel.Este2 = new GameObject("Este2"); panel.Este3 = new GameObject("Este3");
		var fn = Button("FN", 100, 100);
		var fn2 = Button("FN (2)", 300, 100, panel.config);
		fn2.GetComponent<Boton>().came = new GameObject("Camara");
		Add<PuntodeControl>("PuntodeControl");
		TapOn(fn);
		// FN sets Confi and opens congi's panel showing Este1 only.
		Assert.Equal((true, true, true, false), (INICIO.Confi, panel.config.activeSelf, panel.Este1.activeSelf, panel.Este2.activeSelf));
		Host.Tap(350, 125);
		Host.Run(0.6f);
		// Tapping FN (2) gives screen.btn 1, a 567x319 screen and a reloaded Menu. The last line
		// of sth.txt is then 1.
		Assert.Equal((1, 567, 319, "Menu"), (screen.btn, Screen.width, Screen.height, Application.loadedLevelName));
		Assert.EndsWith("\n1", File.ReadAllText(Path.Combine(data, "sth", "sth.txt")));
		// At 1134x638, OK clears Confi.
		Screen.SetResolution(1134, 638, true);
		var ok = Button("OK", 100, 100);
		INICIO.Confi = true;
		TapOn(ok);
		Assert.False(INICIO.Confi);
	}

	[Fact]
	public void FaceAndWebOpenTheirAddresses()
	{
		var face = Button("Face", 100, 100);
		var web = Button("Web", 300, 100);
		// Each tap sets Host.OpenedURL, and the checks look at only part of the address.
		TapOn(face);
		Assert.Contains("facebook", Host.OpenedURL);
		TapOn(web);
		Assert.StartsWith("http://www.", Host.OpenedURL);
	}

	[Fact]
	public void LayoutScalesToTheScreenAndAPressShowsUntilReleased()
	{
		Screen.SetResolution(2268, 1276, true);
		var button = Button("Nada", 100, 50);
		var bar = Bar();
		var picture = Add<GUITexture>("Sombra2");
		picture.pixelInset = new Rect(10, 10, 30, 40);
		picture.gameObject.AddComponent<GUIText>();
		picture.gameObject.AddComponent<Estirar>();
		var text = Add<GUIText>("Texto");
		text.fontSize = 20; text.pixelOffset = new Vector2(5, 5);
		text.gameObject.AddComponent<EstiraTexto>();
		// At 2268x1276 every layout value doubles: the button becomes 200x100 at (200, 100), the
		// picture's x and height double, and the text's size and offsets double. The bar records
		// xxx as 1134 and width 0.
		Host.Step();
		var inset = button.GetComponent<GUITexture>();
		Assert.Equal((200f, 100f, 200f, 100f), (inset.pixelInset.x, inset.pixelInset.y, inset.pixelInset.width, inset.pixelInset.height));
		Assert.Equal((1134f, 0f), (bar.xxx, bar.GetComponent<GUITexture>().pixelInset.width));
		Assert.Equal((20f, 80f, false), (picture.pixelInset.x, picture.pixelInset.height, picture.enabled));
		Assert.Equal((40, 10f, 10f), (text.fontSize, text.pixelOffset.x, text.pixelOffset.y));
		int finger = Host.Press(300, 150);
		Host.Step();
		// A press at (300, 150) fades the button to 0.25 and narrows it from x 200, width 200 to x
		// 212, width 175. Two frames after release it is restored.
		Assert.Equal((0.25f, 212f, 175f), (inset.color.a, inset.pixelInset.x, inset.pixelInset.width));
		Host.Release(finger);
		Host.Step();
		Host.Step();
		Assert.Equal((1f, 200f, 200f), (inset.color.a, inset.pixelInset.x, inset.pixelInset.width));
		picture.GetComponent<GUIText>().text = "hola";
		// Once its GUIText holds text, the picture is enabled.
		Host.Step();
		Assert.True(picture.enabled);
	}
}
