/*
 * Checks that pickups placed in a scene change the shared static INICIO state when the player
 * reaches them: ammo counts, the sniper weapon, the flashlight charge and energy. Each test builds
 * pickups with Pickup<T>, walks the player into and out of their triggers with MoveTo, advances
 * time through Host and then asserts. INICIO.OBJETOS, indexed by pickup ID, records what has been
 * taken, and the first test reloads pickups with the same IDs to check which ones stay gone.
 */
using UnityEngine;
using Xunit;

public class PickupTests : GameTest
{
	/// <summary>A pickup as a scene holds it: a trigger with its ID and its visible OBJ as a child.</summary>
	static T Pickup<T>(float x, int id) where T : Component
	{
		// The name joins type name and id, so Pickup<Ammo1>(10, 2) is named "Ammo12". ID and OBJ
		// are then set by reflection so that one helper serves every pickup type that has these
		// public fields.
		var pickup = Trigger<T>(typeof(T).Name + id, x, 0);
		typeof(T).GetField("ID").SetValue(pickup, id);
		typeof(T).GetField("OBJ").SetValue(pickup, Child("OBJ", pickup.gameObject));
		return pickup;
	}

	[Fact]
	public void AmmoIsTakenOnceByThePlayerAndStaysGoneOnReload()
	{
		var player = Player(0, 0, -10);
		var box = Add<Rigidbody>("Caja", 0, 0, -10);
		box.gameObject.AddComponent<CapsuleCollider>();
		var ammo = Pickup<Ammo>(0, 1);
		var ammo1 = Pickup<Ammo1>(10, 2);
		Pickup<Ammo2>(20, 3);
		Pickup<Ammo3>(30, 0);
		// The box has a Rigidbody and a collider, but only the player may take ammo, so Balas1 and
		// OBJETOS[1] stay 0 and the visible OBJ stays.
		MoveTo(box, 0, 0);
		Assert.Equal((0, 0, true), (INICIO.Balas1, INICIO.OBJETOS[1], (bool)ammo.OBJ));
		// The player leaves each trigger before the next one and enters the first two a second
		// time. Each Balas ending at 5 shows that one pickup adds 5 and that entering again adds
		// nothing.
		foreach (var x in new[] { 0, 10, 20, 30, 0, 10 }) { MoveTo(player, x, 0); MoveTo(player, x, -10); }
		Host.Run(1);
		Assert.Equal((5, 5, 5, 5), (INICIO.Balas1, INICIO.Balas2, INICIO.Balas3, INICIO.Balas4));
		Assert.Equal((1, 1, 1, 1), (INICIO.OBJETOS[0], INICIO.OBJETOS[1], INICIO.OBJETOS[2], INICIO.OBJETOS[3]));
		// After a second, ammo1's OBJ is gone while its sound still plays and ammo1 itself
		// remains; ammo is already destroyed.
		Assert.Equal((false, true, false, true), ((bool)ammo1.OBJ, ammo1.GetComponent<AudioSource>().isPlaying, (bool)ammo, (bool)ammo1));
		// Reloading with IDs already in OBJETOS: ID 2 is removed at once, but the ID 0 pickup is
		// expected to stay.
		var again = Pickup<Ammo1>(10, 2);
		var zero = Pickup<Ammo3>(30, 0);
		Host.Step();
		Assert.Equal((false, true), ((bool)again, (bool)zero));
	}

	[Fact]
	public void WeaponGivesTheSniperAndFillsItsMagazineWhenAmmoAllows()
	{
		var player = Player(0, 0, -10);
		Pickup<Arma4>(0, 4);
		INICIO.Balas4 = 3;
		MoveTo(player, 0, 0);
		// Balas4 of 3 is enough for the first Arma4 to set FrancoOn, select weapon 4, fill
		// PistolaCargador4 to 7 and mark ID 4 in OBJETOS.
		Assert.Equal((true, 4, 7, 2, 1), (INICIO.FrancoOn, INICIO.ARMA, INICIO.PistolaCargador4, INICIO.ESTADO, INICIO.OBJETOS[4]));
		INICIO.ARMA = 1; INICIO.PistolaCargador4 = 0; INICIO.ESTADO = 0;
		// A second Arma4, taken once the sniper is already owned, must leave ARMA, the magazine
		// and ESTADO unchanged.
		Pickup<Arma4>(10, 5);
		MoveTo(player, 10, 0);
		Assert.Equal((1, 0, 0), (INICIO.ARMA, INICIO.PistolaCargador4, INICIO.ESTADO));
	}

	[Fact]
	public void BatteryChargesTheFlashlightThatDrainsEveryThreeSeconds()
	{
		var player = Player(0, 0, -10);
		var battery = Pickup<Bateria>(0, 6);
		battery.Cantidad = 2;
		var icon = Add<GUITexture>("Linter").gameObject.AddComponent<Linter>();
		icon.LinOn = new Texture(); icon.LinOff = new Texture();
		Hud();
		MoveTo(player, 0, 0);
		Assert.Equal(2, INICIO.Luz);
		INICIO.Linterna = true;
		// With the light on, one charge drains on the first step (2 to 1). The next drain comes
		// only after three seconds: none by 2.9 s, and one by 3.05 s, which also turns Linterna
		// off.
		Host.Step();
		Assert.Equal((1, icon.LinOn), (INICIO.Luz, icon.GetComponent<GUITexture>().texture));
		Host.Run(2.9f);
		Assert.Equal(1, INICIO.Luz);
		Host.Run(0.15f);
		Assert.Equal((0, false), (INICIO.Luz, INICIO.Linterna));
		Host.Step();
		// The icon switches to LinOff one step after the light goes out.
		Assert.Equal(icon.LinOff, icon.GetComponent<GUITexture>().texture);
	}

	[Fact]
	public void HealthAddsEnergyOnce()
	{
		var player = Player(0, 0, -10);
		Pickup<Cura>(0, 7).Cantidad = 20;
		INICIO.ENERGIA = 50;
		MoveTo(player, 0, 0);
		MoveTo(player, 0, -10);
		MoveTo(player, 0, 0);
		// Entering a second time adds nothing: 50 plus Cantidad 20 gives 70.
		Assert.Equal((70f, 1), (INICIO.ENERGIA, INICIO.OBJETOS[7]));
	}
}
