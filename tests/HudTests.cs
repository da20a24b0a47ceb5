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
		foreach (var label in new[] { balas3, luz, cargador, other }) label.gameObject.AddComponent<Balas1>();
		other.text = "x";
		INICIO.Balas3 = 12; INICIO.Luz = 40; INICIO.PistolaCargador = 7;
		Host.Step();
		Assert.Equal(("12", "40", "7", "x"), (balas3.text, luz.text, cargador.text, other.text));
	}
}
