/*
 * Fires bullet prefabs through the simulated physics and checks hits, damage, sight, the barrel
 * and the hazard and projectile scripts through INICIO's statics and counts of named clones. Fire
 * spawns a bullet at the origin and runs half a second, so each shot has landed before the next
 * assertion. Targets lie along +z.
 */
using UnityEngine;
using Xunit;

public class FightTests : GameTest
{
	/// <summary>A bullet prefab: a Rigidbody, a trigger capsule along z and the script T, with its impact prefabs.</summary>
	static GameObject Bullet<T>(string name) where T : Component
	{
		var bullet = Host.Prefab(Trigger<T>(name, 0, 0, 0.1f).gameObject);
		bullet.GetComponent<CapsuleCollider>().direction = 2;
		bullet.AddComponent<Rigidbody>();
		// Fields are set by reflection only where T declares them, so one builder serves Bala,
		// BalaENE and a plain Rigidbody. Each impact prefab takes its field's name, giving
		// ShotWall(Clone) and Blood(Clone) to count.
		foreach (var field in new[] { "ShotWall", "Blood" })
			typeof(T).GetField(field)?.SetValue(bullet.GetComponent<T>(), Host.Prefab(new GameObject(field)));
		typeof(T).GetField("Velocidad")?.SetValue(bullet.GetComponent<T>(), 1f);
		return bullet;
	}

	static void Fire(GameObject bullet)
	{
		Object.Instantiate(bullet, Vector3.zero, Quaternion.identity);
		Host.Run(0.5f);
	}

	[Fact]
	public void PlayerBulletsLeaveShotWallOnWallsAndBloodOnBodies()
	{
		var bala = Bullet<Bala>("Bala");
		new GameObject("Objetivo").transform.position = new Vector3(0, 0, 10);
		var wall = Add<CapsuleCollider>("Muro", 0, 0, 3);
		Fire(bala);
		// An untagged wall at z 3 takes one ShotWall and no blood. The bullet is gone and Body
		// stays 0.
		Assert.Equal((1, 0, 0, 0), (Count("ShotWall(Clone)"), Count("Bala(Clone)"), Count("Blood(Clone)"), INICIO.Body));
		foreach (var (tag, body) in new[] { ("Cuerpo", 1), ("Cabeza", 2) })
		{
			// Retagging the wall as Cuerpo and then Cabeza sets Body to 1 and then 2, adding blood
			// instead of another ShotWall.
			wall.tag = tag;
			Fire(bala);
			Assert.Equal((body, 1), (INICIO.Body, Count("ShotWall(Clone)")));
		}
		Assert.Equal(2, Count("Blood(Clone)"));
		// This body sits off the line at y -2, so the shot still hits the Cabeza wall: Body stays
		// 2 and blood reaches 3.
		Add<CapsuleCollider>("Cuerpo", 0, -2, 3).tag = "Cuerpo";
		Fire(bala);
		Assert.Equal((2, 3), (INICIO.Body, Count("Blood(Clone)")));
	}

	[Fact]
	public void EnemyBulletsTakeTenEnergyFromThePlayerDownToZero()
	{
		var bala = Bullet<BalaENE>("BalaENE");
		var player = Player(0, 0, 3);
		INICIO.ENERGIA = 5;
		Fire(bala);
		// From energy 5, one hit reads -5. After the second hit it reads 0, and each hit leaves a
		// Blood clone.
		Assert.Equal((-5f, 1), (INICIO.ENERGIA, Count("Blood(Clone)")));
		Fire(bala);
		Assert.Equal((0f, 2, 0), (INICIO.ENERGIA, Count("Blood(Clone)"), Count("ShotWall(Clone)")));
		// A wall at z 1.5, in front of the player, takes the third bullet. It leaves one ShotWall,
		// takes no energy and the bullet is removed.
		Add<CapsuleCollider>("Muro", 0, 0, 1.5f);
		Fire(bala);
		Assert.Equal((0f, 2, 1, 0), (INICIO.ENERGIA, Count("Blood(Clone)"), Count("ShotWall(Clone)"), Count("BalaENE(Clone)")));
	}

	[Fact]
	public void SightSeesThePlayerUnlessAWallComesFirst()
	{
		Player(0, 0, 8);
		var cone = Trigger<CV>("CV", 0, 8);
		Host.Run(0.05f);
		Assert.True(INICIO.VISION);
		Object.Destroy(cone.gameObject);
		var wall = Add<CapsuleCollider>("Muro", 0, 0, 4);
		// With a wall at z 4 between probe and player, VISION ends false and the probe is removed
		// within 2 s. Without the wall, a new probe sets VISION true again.
		var probe = Trigger<ColisionCV>("Sonda", 0, 0, 0.2f);
		probe.gameObject.AddComponent<Rigidbody>();
		Host.Run(2);
		Assert.Equal((false, false), (INICIO.VISION, (bool)probe));
		Object.Destroy(wall.gameObject);
		Trigger<ColisionCV>("Sonda", 0, 0, 0.2f).gameObject.AddComponent<Rigidbody>();
		Host.Run(2);
		Assert.True(INICIO.VISION);
	}

	[Fact]
	public void BarrelBurstsOnItsFourthBulletHurtingThePlayerNearby()
	{
		new GameObject("Objetivox").transform.position = new Vector3(3, 0, 0);
		var barrel = Trigger<Bidon>("Bidon", 0, 0);
		var blast = barrel.gameObject.AddComponent<Generador>();
		blast.objetoAInstanciar = Host.Prefab(new GameObject("Fuego"));
		// The Generador stays disabled until the burst. Three shots leave Vida at 1, energy at 100
		// and the Generador still off.
		blast.enabled = false;
		var bullet = Bullet<Rigidbody>("Bala");
		INICIO.ENERGIA = 100;
		for (int i = 0; i < 3; i++) Fire(bullet);
		Assert.Equal((1, 100f, false), (barrel.Vida, INICIO.ENERGIA, blast.enabled));
		// Two more bullets arrive together, yet only one Fuego clone appears. Energy falls by 30,
		// from 100 to 70, and the barrel is removed.
		Object.Instantiate(bullet, Vector3.zero, Quaternion.identity);
		Fire(bullet);
		Assert.Equal((70f, 1, false), (INICIO.ENERGIA, Count("Fuego(Clone)"), (bool)barrel));
	}

	[Fact]
	public void HazardsHurtFlyAndBlowUp()
	{
		var player = Player(0, 0, -10);
		Trigger<RestaEnergia>("Pinchos", 0, 0).Cantidad = 20;
		MoveTo(player, 0, 0);
		Assert.Equal(80f, INICIO.ENERGIA);

		var aim = new GameObject("Meta").transform;
		aim.position = new Vector3(0, 0, 50);
		var bola = Add<ParticleSystem>("Bola1");
		var mover = bola.gameObject.AddComponent<MoverBola>();
		mover.Velocidad = 2; mover.Generador = aim;
		var clone = (GameObject)Object.Instantiate(bola.gameObject, Vector3.zero, Quaternion.identity);
		var bola2 = Add<MoverBola>("Bola2", 3, 0, 0);
		bola2.Generador = aim;
		Host.Run(1);
		// After 1 s the original bola stays at z 0, while its clone, at Velocidad 2, has moved to
		// z 2 and plays its particles.
		Assert.Equal((0f, 2f, true), (bola.transform.position.z, (float)System.Math.Round(clone.transform.position.z, 1), clone.GetComponent<ParticleSystem>().isPlaying));
		Assert.Equal(-1f, (float)System.Math.Round(bola2.transform.position.x, 2));
		var flying = clone.GetComponent<MoverBola>();
		flying.Velocidad = 0;
		flying.Explosion = Add<ParticleSystem>("Estallido").gameObject;
		clone.AddComponent<CapsuleCollider>().isTrigger = true;
		clone.AddComponent<Rigidbody>();
		// A collider named Bola1(Clone) leaves the clone whole and the Explosion idle. A Roca then
		// removes the clone and plays the Explosion at its last position.
		var peer = Add<CapsuleCollider>("Bola1(Clone)", 0, 0, 2);
		Host.Run(0.5f);
		Assert.Equal((true, false), ((bool)clone, flying.Explosion.GetComponent<ParticleSystem>().isPlaying));
		Object.Destroy(peer.gameObject);
		Add<CapsuleCollider>("Roca", 0, 0, 2);
		Host.Run(0.5f);
		Assert.Equal((false, true, clone.transform.position), ((bool)clone, flying.Explosion.GetComponent<ParticleSystem>().isPlaying, flying.Explosion.transform.position));

		var shell = Add<CapsuleCollider>("Granada", 0, 10, 0);
		var projectile = shell.gameObject.AddComponent<Projectile>();
		projectile.explosion = Host.Prefab(new GameObject("Explosion"));
		var trail = Child("Estela", shell.gameObject).AddComponent<ParticleEmitter>();
		projectile.objectsToDestroy = new[] { new GameObject("Marca") };
		shell.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 10);
		Add<CapsuleCollider>("Muro", 0, 10, 3);
		Host.Run(0.5f);
		// The shell moves at 10 along z toward a wall at z 3. Within 0.5 s it is gone, with one
		// Explosion clone, Marca removed and the Estela emitter stopped but still present.
		Assert.Equal((1, false, false, true, false), (Count("Explosion(Clone)"), (bool)shell, trail.emit, (bool)trail, (bool)GameObject.Find("Marca")));
		var late = Add<Projectile>("Tarde", 0, 20, 0);
		late.explosion = projectile.explosion;
		late.objectsToDestroy = new GameObject[0];
		// With destroyDelay 0.5 and velocity along x, late still exists at 0.4 s with forward's z
		// at 0. By 0.6 s it is gone, leaving a second Explosion clone.
		late.destroyDelay = 0.5f;
		late.GetComponent<Rigidbody>().velocity = new Vector3(1, 0, 0);
		Host.Run(0.4f);
		Assert.Equal((true, 0f), ((bool)late, (float)System.Math.Round(late.transform.forward.z, 3)));
		Host.Run(0.2f);
		Assert.Equal((false, 2), ((bool)late, Count("Explosion(Clone)")));
	}
}
