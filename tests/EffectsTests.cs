/*
 * Runs the spawner, removal, random-look, music, cursor and slow-motion scripts on Host's
 * simulated clock and checks what each leaves in the scene. The spawners draw among four prefabs,
 * so Prefabs and Clones share one name list and only the total of the (Clone) copies is counted.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectsTests : GameTest
{
	static GameObject[] Prefabs() => new[] { "A", "B", "C", "D" }.Select(n => Host.Prefab(new GameObject(n))).ToArray();
	static int Clones() => new[] { "A", "B", "C", "D" }.Sum(n => Count(n + "(Clone)"));

	[Fact]
	public void GeneradorSpawnsOneMoreThanItsCountApartAndGeneraBalaSounds()
	{
		var spawner = Add<AudioSource>("GeneraBala");
		var generador = spawner.gameObject.AddComponent<Generador>();
		generador.objetoAInstanciar = Host.Prefab(new GameObject("Bala"));
		generador.numeroDeInstancias = 2; generador.velocidadDeGeneracion = 0.5f;
		// Count 2 at rate 0.5 gives one Bala clone at 0.1 s, two at 0.6 s and three by 2.6 s, one
		// more than the count. No object is left under the bare name Bala.
		Host.Run(0.1f);
		Assert.Equal((1, true), (Count("Bala(Clone)"), spawner.isPlaying));
		Host.Run(0.5f);
		Assert.Equal(2, Count("Bala(Clone)"));
		Host.Run(2);
		Assert.Equal((3, 0), (Count("Bala(Clone)"), Count("Bala")));
		// generaDeath with count 3 likewise stops at four clones, one more than its count.
		var death = Add<generaDeath>("Muerte");
		var prefabs = Prefabs();
		death.objetoAInstanciar1 = prefabs[0]; death.objetoAInstanciar2 = prefabs[1]; death.objetoAInstanciar3 = prefabs[2]; death.objetoAInstanciar4 = prefabs[3];
		death.numeroDeInstancias = 3; death.velocidadDeGeneracion = 0.2f;
		Host.Run(2);
		Assert.Equal(4, Clones());
	}

	[Fact]
	public void GeneSpawnsAtIntervalsAndGeneraObjUpToItsCount()
	{
		var prefabs = Prefabs();
		var gene = Add<GENE>("GENE");
		gene.objetoAInstanciar1 = prefabs[0]; gene.objetoAInstanciar2 = prefabs[1]; gene.objetoAInstanciar3 = prefabs[2]; gene.objetoAInstanciar4 = prefabs[3];
		gene.numeroDeInstancias = 2; gene.velocidadDeGeneracion = 0.3f;
		// Count 2 at rate 0.3 gives one clone at 0.1 s and two at 1.1 s. By then GENE has removed
		// itself, which Assert.False reads through Unity's null check.
		Host.Run(0.1f);
		Assert.Equal(1, Clones());
		Host.Run(1);
		Assert.Equal(2, Clones());
		Assert.False(gene);
		var keeps = Add<GeneraObj>("Fuente");
		var once = Add<GeneraObj>("Una");
		var e = Host.Prefab(new GameObject("E"));
		// One prefab fills every slot, so each clone is named E(Clone) whichever slot is drawn.
		foreach (var obj in new[] { keeps, once })
			obj.objetoAInstanciar1 = obj.objetoAInstanciar2 = obj.objetoAInstanciar3 = obj.objetoAInstanciar4 = e;
		keeps.NOdestruir = true; keeps.velocidadDeGeneracion = 0.1f;
		// After 0.05 s each GeneraObj has spawned once and only keeps, with NOdestruir, survives.
		// It then adds one clone in the next second, three in all.
		Host.Run(0.05f);
		Assert.Equal((2, true, false), (Count("E(Clone)"), (bool)keeps, (bool)once));
		Host.Run(1);
		Assert.Equal((3, true), (Count("E(Clone)"), (bool)keeps));
	}

	[Fact]
	public void TimedRemovals()
	{
		var destruir = Add<Destruir>("Humo");
		destruir.Tiempo = 0.5f;
		var body = Add<Rigidbody>("Caja");
		body.gameObject.AddComponent<delrig>();
		var light = Add<Light>("Luz");
		light.gameObject.AddComponent<BajaLuz>();
		// At 0.55 s Destruir (Tiempo 0.5) is gone and the light reads 0.01. The next frame removes
		// the Light itself.
		Host.Run(0.45f);
		Assert.True(destruir);
		Host.Run(0.1f);
		Assert.Equal((false, 0.01f), ((bool)destruir, (float)System.Math.Round(light.intensity, 2)));
		Host.Step();
		Assert.False(light);
		// delrig removes only the Rigidbody, between about 1.85 s and 2.05 s, while the GameObject
		// stays.
		Host.Run(1.3f);
		Assert.True(body);
		Host.Run(0.2f);
		Assert.Equal((false, true), ((bool)body, (bool)body.gameObject));
	}

	[Fact]
	public void RandomLooksAndMotionStayInTheirRanges()
	{
		var color = Add<Renderer>("Color");
		color.gameObject.AddComponent<RNDColor>();
		var skin = Add<Renderer>("Skin");
		var skins = skin.gameObject.AddComponent<RNDSkin>();
		skins.Skin1 = new Material(); skins.Skin2 = new Material(); skins.Skin3 = new Material(); skins.Skin4 = new Material();
		var before = skin.material;
		// Starting from (1, 2, 3) with Rango 0.5, RNDMov may shift x and y by up to half a unit
		// but not z, and RNDMovHoriz may shift only z.
		var mov = Add<RNDMov>("Mov", 1, 2, 3);
		var horiz = Add<RNDMovHoriz>("Horiz", 1, 2, 3);
		mov.Rango = horiz.Rango = 0.5f;
		var sound = Add<AudioSource>("Sonido");
		sound.gameObject.AddComponent<RNDsound>();
		var spin = Add<RotateY>("Gira");
		var look = Add<lookatPerson>("Mira");
		// lookatPerson should face Objetivox, placed on +x, so its forward ends near (1, 0, 0).
		new GameObject("Objetivox").transform.position = new Vector3(10, 0, 0);
		Host.Run(0.5f);
		var c = color.material.color;
		Assert.All(new[] { c.r, c.g, c.b }, v => Assert.InRange(v, 0.8f, 1.4f));
		Assert.Contains(skin.material, new[] { skins.Skin1, skins.Skin2, skins.Skin3, skins.Skin4, before });
		Assert.InRange(mov.transform.position.x, 0.5f, 1.5f);
		Assert.InRange(mov.transform.position.y, 1.5f, 2.5f);
		Assert.Equal(3f, mov.transform.position.z);
		Assert.InRange(horiz.transform.position.z, 2.5f, 3.5f);
		Assert.Equal(2f, horiz.transform.position.y);
		Assert.InRange(sound.volume, 0.8f, 1);
		Assert.InRange(spin.transform.rotation.eulerAngles.y, 44.9f, 45.1f);
		Assert.InRange(look.transform.forward.x, 0.999f, 1);
	}

	[Fact]
	public void MusicPlaysOnceThroughLoadsAndTheCursorHides()
	{
		// The builder runs on each load, so reloading Menu adds a second musica, and only the
		// first keeps playing.
		Host.Register("Menu", () => Add<AudioSource>("Musica").gameObject.AddComponent<musica>());
		Host.Load("Menu");
		Add<NewBehaviourScript>("Cursor");
		Host.Step();
		Assert.False(Cursor.visible);
		Application.LoadLevel("Menu");
		Host.Step();
		Host.Step();
		var music = Object.FindObjectsOfType<musica>();
		Assert.Equal(2, music.Length);
		Assert.Equal(new[] { true, false }, music.Select(m => m.GetComponent<AudioSource>().isPlaying));
	}

	[Fact]
	public void QTogglesSlowMotionUnlessPaused()
	{
		var slow = Add<SlowMotionEffect>("Slow");
		var sound = Add<AudioSource>("Sonido");
		// Each Host.Keys entry lasts one Step. The first Q gives timeScale 0.5, pitch 0.5 and
		// fixedDeltaTime 0.005, and the second restores 1, 1 and 0.02.
		Host.Keys.Add(KeyCode.Q);
		Host.Step();
		Assert.Equal((0.5f, 0.5f, 0.005f, "Slow Mo: True"), (Time.timeScale, sound.pitch, Time.fixedDeltaTime, GUI.boxes[0].text));
		Host.Keys.Add(KeyCode.Q);
		Host.Step();
		Assert.Equal((1f, 1f, 0.02f, "Slow Mo: False"), (Time.timeScale, sound.pitch, Time.fixedDeltaTime, GUI.boxes[0].text));
		// Paused at timeScale 0, a Q press leaves slowMotion off.
		Time.timeScale = 0;
		Host.Keys.Add(KeyCode.Q);
		Host.Step();
		Assert.False(slow.slowMotion);
	}
}
