/*
 * Sets INICIO's statics directly, steps a frame and checks how the HUD scripts show them: on
 * labels, on the objects Hud creates, on the damage overlay and help, and on the pistol's
 * Animator.
 */
using UnityEngine;
using Xunit;

public class HudTests : GameTest
{
	[Fact]
	public void CounterLabelsShowTheValueTheirNameChooses()
	{
		var balas3 = Add<GUIText>("Balas3");
		var luz = Add<GUIText>("Luz");
		var cargador = Add<GUIText>("Balas1 (1)");
		var other = Add<GUIText>("Otro");
		// The label's GameObject name picks its value: Balas3 and Luz show those counters, Balas1
		// (1) shows PistolaCargador, and Otro keeps its own text.
		foreach (var label in new[] { balas3, luz, cargador, other }) label.gameObject.AddComponent<Balas1>();
		other.text = "x";
		INICIO.Balas3 = 12; INICIO.Luz = 40; INICIO.PistolaCargador = 7;
		Host.Step();
		Assert.Equal(("12", "40", "7", "x"), (balas3.text, luz.text, cargador.text, other.text));
	}

	[Fact]
	public void InicioAppliesTheStateToWeaponsPanelsAndCameraAndClampsIt()
	{
		var hud = Hud();
		var camera = hud.CamBASIC.GetComponent<Camera>();
		INICIO.ARMA = 4; INICIO.FrancoOn = true; INICIO.SALVAR = true; INICIO.Bajo = true; INICIO.RELOAD = true; INICIO.CARGANDO = true;
		INICIO.Balas1 = 1500; INICIO.Balas2 = -4; INICIO.Luz = 150; INICIO.ENERGIA = 50;
		// One frame clamps Balas1 from 1500 to 999, Balas2 from -4 to 0 and Luz from 150 to 100,
		// while ENERGIA rises from 50 to 50.05. ARMA 4 with FrancoOn narrows the view to 12, and
		// Bajo lowers the camera to -0.5.
		Host.Step();
		Assert.Equal((true, true, false, false, 12f), (hud.Franco.activeSelf, hud.ObjetivoFranco.activeSelf, hud.Pistola.activeSelf, hud.Mira1.activeSelf, camera.fieldOfView));
		Assert.Equal((true, false, true, false), (hud.FrancoB.activeSelf, hud.PistolaB.activeSelf, hud.SAVE.activeSelf, hud.Volver.activeSelf));
		Assert.Equal((true, false, -0.5f, false, false), (hud.Bajos.activeSelf, hud.BajoA.activeSelf, hud.CamBASIC.transform.localPosition.y, hud.ShotBTN.activeSelf, hud.CamBASIC2.activeSelf));
		Assert.Equal((999, 0, 100, 50.05f), (INICIO.Balas1, INICIO.Balas2, INICIO.Luz, INICIO.ENERGIA));
		INICIO.ARMA = 1; INICIO.Bajo = false; INICIO.ENERGIA = 0;
		Host.Step();
		Assert.Equal((true, true, false, 60f, 0f), (hud.Pistola.activeSelf, hud.Mira1.activeSelf, hud.Franco.activeSelf, camera.fieldOfView, hud.CamBASIC.transform.localPosition.y));
		// ENERGIA 0 gives ESTADO 5 and ARMA 0 one frame later.
		Host.Step();
		Assert.Equal((5, 0, false), (INICIO.ESTADO, INICIO.ARMA, hud.Pistola.activeSelf));
	}

	[Fact]
	public void DamageOverlayFollowsEnergyAndHelpGoesWhenTurnedOff()
	{
		var overlay = Add<GUITexture>("Dano");
		overlay.gameObject.AddComponent<Daño>();
		var help = Add<Ayuda>("Ayuda");
		INICIO.ENERGIA = 25;
		Host.Step();
		// Energy 25 gives the overlay an alpha of 0.75.
		Assert.Equal(0.75f, overlay.color.a);
		Assert.True(help);
		INICIO.AYUDA = false;
		Host.Step();
		Assert.False(help);
	}

	[Fact]
	public void PistolPlaysTheShotAndGoesBackToIdleAfterTheWeaponsDelay()
	{
		var pistol = Add<Animator>("Pistola");
		pistol.gameObject.AddComponent<AudioSource>();
		var control = pistol.gameObject.AddComponent<ControlPistol>();
		control.RELOAD = true;
		INICIO.ARMA = 2; INICIO.ESTADO = 1;
		// ARMA 2 with ESTADO 1 sets the Animator's Estado to 1 and IDLE to 1 and plays the shot
		// sound. ESTADO and IDLE return to 0 between 0.7 s and 0.8 s, and ESTADO 2 clears within
		// 0.25 s.
		Host.Step();
		Assert.Equal((1, 1, true, true), (pistol.GetInteger("Estado"), INICIO.IDLE, pistol.GetComponent<AudioSource>().isPlaying, INICIO.RELOAD));
		Host.Run(0.7f);
		Assert.Equal(1, INICIO.ESTADO);
		Host.Run(0.1f);
		Assert.Equal((0, 0), (INICIO.ESTADO, INICIO.IDLE));
		INICIO.ESTADO = 2;
		Host.Step();
		Assert.Equal(2, pistol.GetInteger("Estado"));
		Host.Run(0.25f);
		Assert.Equal((0, 0), (INICIO.ESTADO, pistol.GetInteger("Estado")));
	}
}
