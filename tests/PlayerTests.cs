/*
 * Tests touch control. Control1 reads the two TouchController sticks to move and turn the player,
 * Pivot drives the body's animator and footstep audio from the same state, and Origen and Destino
 * carry the player into another registered scene. Walker builds the player as a scene holds it.
 * Tests press and release touches through Host and read the result from INICIO statics and the
 * player's transform.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : GameTest
{
	/// <summary>The player as a scene holds it: its sticks on the left and right of the screen, Control1 and a camera.</summary>
	static Control1 Walker()
	{
		var player = Player();
		// The left stick is centred at (150, 150) and the right one at (984, 150), each with
		// radius 100. Touch positions in the tests are chosen relative to these.
		player.gameObject.AddComponent<TouchController>().sticks = new[]
		{
			new TouchStick { center = new Vector2(150, 150), radius = 100 },
			new TouchStick { center = new Vector2(984, 150), radius = 100 },
		};
		var control = player.gameObject.AddComponent<Control1>();
		control.ctrl = player.GetComponent<TouchController>();
		control.Player = player.gameObject;
		control.CAM = Child("CAM", player.gameObject);
		return control;
	}

	[Fact]
	public void SticksMoveThePlayerAlongItsFacingAndTurnItBySensity()
	{
		var control = Walker();
		var player = control.transform;
		player.rotation = Quaternion.Euler(0, 90, 0);
		INICIO.Sensity = 10;
		// (567, 400) lies outside both sticks, so holding it must neither move the player nor set
		// MOV.
		int outside = Host.Press(567, 400);
		Host.Run(0.5f);
		Host.Release(outside);
		Assert.Equal((0f, false), (player.position.x, INICIO.MOV));
		// This point is 100 above the left stick's centre, on its rim, so it gives full forward
		// deflection. Facing 90 degrees, the player moves along +x and covers 6 units in one
		// second.
		int move = Host.Press(150, 250);
		Host.Run(1);
		Assert.Equal((6f, true, true, 0.2f), ((float)System.Math.Round(player.position.x, 1), INICIO.MOV, Control1.Walk, Control1.Speed));
		Assert.Equal((5.9f, 2f), ((float)System.Math.Round(INICIO.XXX, 1), player.GetComponent<CapsuleCollider>().height));
		Host.Release(move);
		// This point is 100 right of the right stick's centre, so it gives full deflection. The
		// turn rate follows Sensity: 12 degrees in one second at 10 (90 to 102), then 24 at 20
		// (102 to 126).
		int turn = Host.Press(1084, 150);
		Host.Run(1);
		Assert.Equal((102f, false, true), ((float)System.Math.Round(player.rotation.eulerAngles.y), INICIO.MOV, INICIO.CamMove));
		INICIO.Sensity = 20;
		Host.Run(1);
		Assert.Equal(126f, (float)System.Math.Round(player.rotation.eulerAngles.y));
		Host.Release(turn);
		// ESTADO 5 blocks movement, so holding the move stick leaves x at 6 and MOV false.
		INICIO.ESTADO = 5;
		Host.Press(150, 250);
		Host.Run(1);
		Assert.Equal((6f, false), ((float)System.Math.Round(player.position.x, 1), INICIO.MOV));
	}

	[Fact]
	public void PivotWalksWithTheStickAndStepsByCrouching()
	{
		var control = Walker();
		var body = Child("Cuerpo", control.gameObject);
		var animator = body.AddComponent<Animator>();
		var steps = body.AddComponent<AudioSource>();
		var pivot = body.AddComponent<Pivot>();
		pivot.Pisadas1 = new AudioClip(); pivot.Pisadas2 = new AudioClip(); pivot.Pisadas3 = new AudioClip(); pivot.PisadasBajo = new AudioClip();
		// After 0.2 s of walking, Pivot is expected to set animator Estado 2 at speed 0.4 and to
		// play one of the three walking clips at volume 0.6.
		int move = Host.Press(150, 250);
		Host.Run(0.2f);
		Assert.Equal((2, 0.4f, 0.6f), (animator.GetInteger("Estado"), animator.speed, steps.volume));
		Assert.Contains(steps.clip, new[] { pivot.Pisadas1, pivot.Pisadas2, pivot.Pisadas3 });
		Host.Release(move);
		// Crouching with the stick released sets Estado 0, plays PisadasBajo at full volume and
		// drops the collider height from 2 to 0.
		INICIO.Bajo = true;
		Host.Run(0.2f);
		Assert.Equal((0, 1f, pivot.PisadasBajo, 0f), (animator.GetInteger("Estado"), steps.volume, steps.clip, control.GetComponent<CapsuleCollider>().height));
		// An ESTADO of 5 is passed straight into the animator's Estado.
		INICIO.ESTADO = 5;
		Host.Step();
		Assert.Equal(5, animator.GetInteger("Estado"));
	}

	[Fact]
	public void OrigenSendsThePlayerToTheMatchingDestinoOfItsScene()
	{
		Destino arrival = null, other = null;
		// Scene B is built only when it loads. It has two Destino objects, and only the one with
		// DestinoID 2 matches the Origen below.
		Host.Register("B", () =>
		{
			Bar();
			Player();
			arrival = Add<Destino>("Destino", 10, 0, 10);
			arrival.DestinoID = 2;
			arrival.Mira = new GameObject("Mira").transform;
			arrival.Mira.position = new Vector3(20, 5, 20);
			other = Add<Destino>("Destino3", -10, 0, 0);
			other.DestinoID = 3;
			other.Mira = arrival.Mira;
		});
		var player = Player(0, 0, -10);
		var origin = Trigger<Origen>("Origen", 0, 0);
		origin.DestinoID = 2; origin.Destino = "B";
		MoveTo(player, 0, 0);
		// Entering Origen raises TELETRANSPORTE and CARGANDO and stores target ID 2 in Destinos.
		// The load finishes within 0.3 s.
		Assert.Equal((true, 2, true), (INICIO.TELETRANSPORTE, INICIO.Destinos, INICIO.CARGANDO));
		Host.Run(0.3f);
		var arrived = GameObject.Find("Player").transform;
		Assert.Equal(("B", false, new Vector3(10, 0, 10)), (Application.loadedLevelName, INICIO.CARGANDO, arrived.position));
		// The player faces Mira only in the horizontal plane. The direction from (10, 0, 10) to
		// (20, 5, 20) is (10, 5, 10); dropping its height and normalising gives (0.71, 0, 0.71).
		Assert.Equal((0.71f, 0f, 0.71f), ((float)System.Math.Round(arrived.forward.x, 2), (float)System.Math.Round(arrived.forward.y, 2), (float)System.Math.Round(arrived.forward.z, 2)));
		Assert.Equal((false, 0), (INICIO.TELETRANSPORTE, INICIO.Destinos));
	}
}
