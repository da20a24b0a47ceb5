/*
 * Tests world objects that react to the player through shared INICIO state. An LCD tapped through
 * toque while the player stands in its trigger opens the Gate with the same ID unless it is
 * locked. Mision triggers show only the current mission's marker and advance INICIO.MISION. NoSube
 * holds a flag while the player is inside it.
 */
using UnityEngine;
using Xunit;

public class WorldTests : GameTest
{
	[Fact]
	public void TappingAnLcdWhileStandingInItOpensItsGateUnlessLocked()
	{
		var player = Player();
		var camera = Child("CAM", player.gameObject);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		player.gameObject.AddComponent<toque>();
		var lcd = Trigger<LCD>("LCD", 0, 2, 3);
		lcd.ID = 5; lcd.Bloqueado = true;
		lcd.LCDon = new GameObject("On"); lcd.LCDoff = new GameObject("Off"); lcd.LCDUsed = new GameObject("Used");
		var screenPart = Child("Pantalla", lcd.gameObject);
		// The screen part carries the collider tagged "LCD" that the tap at (567, 319) is expected
		// to hit through the main camera.
		screenPart.transform.position = new Vector3(0, 0, 4);
		screenPart.AddComponent<CapsuleCollider>();
		screenPart.tag = "LCD";
		var gate = Add<Animator>("Puerta");
		gate.gameObject.AddComponent<Gate>().ID = 5;
		Host.Run(0.05f);
		Host.Tap(567, 319);
		Host.Run(0.05f);
		// While Bloqueado, a tap leaves INTER[5] at 0, clears PULSA and shows LCDoff.
		Assert.Equal((0, false, true, false), (INICIO.INTER[5], INICIO.PULSA, lcd.LCDoff.activeSelf, lcd.LCDon.activeSelf));
		lcd.Bloqueado = false;
		Host.Run(0.05f);
		Assert.True(INICIO.PuedePulsa && lcd.LCDon.activeSelf);
		Host.Tap(567, 319);
		Host.Run(0.05f);
		// An unlocked tap marks INTER[5] and shows LCDUsed. It also sets Estado 1 on the Gate
		// animator whose ID matches the LCD's ID 5.
		Assert.Equal((1, false, true, false, 1), (INICIO.INTER[5], INICIO.PULSA, lcd.LCDUsed.activeSelf, lcd.LCDon.activeSelf, gate.GetInteger("Estado")));
	}

	[Fact]
	public void OnlyTheCurrentMissionShowsAndAdvancesWhenReached()
	{
		var player = Player(0, 0, -10);
		var current = Trigger<Mision>("Mision", 0, 0);
		var next = Trigger<Mision>("Mision2", 10, 0);
		current.ID = -3; next.ID = -2;
		current.Obj = new GameObject("Flecha"); next.Obj = new GameObject("Flecha2");
		current.Obj.AddComponent<Animator>(); next.Obj.AddComponent<Animator>();
		Host.Step();
		// The current mission is -3, so only its marker shows. Setting SALVAR hides it.
		Assert.Equal((true, false), (current.Obj.activeSelf, next.Obj.activeSelf));
		INICIO.SALVAR = true;
		Host.Step();
		Assert.False(current.Obj.activeSelf);
		INICIO.SALVAR = false;
		MoveTo(player, 10, 0);
		// Reaching a mission that is not the current one changes nothing. Reaching the current one
		// sets its marker's Estado to 1, and within 0.5 s MISION moves to -2 and the reached
		// trigger is destroyed.
		Assert.Equal((-3, 0), (INICIO.MISION, next.Obj.GetComponent<Animator>().GetInteger("Estado")));
		MoveTo(player, 0, 0);
		Assert.Equal((-3, 1), (INICIO.MISION, current.Obj.GetComponent<Animator>().GetInteger("Estado")));
		Host.Run(0.5f);
		Assert.Equal((-2, false, true), (INICIO.MISION, (bool)current, (bool)next));
	}

	[Fact]
	public void NoClimbZoneHoldsWhileThePlayerIsInside()
	{
		var player = Player(0, 0, -10);
		Trigger<NoSube>("NoSube", 0, 0);
		MoveTo(player, 0, 0);
		Assert.True(INICIO.NOSUBE);
		MoveTo(player, 0, -10);
		Assert.False(INICIO.NOSUBE);
	}
}
