using UnityEngine;

/// <summary>
/// Salto tells whether the player stands on the ground, so its steps can be heard.
/// </summary>
public class FirstPersonControl : MonoBehaviour {
	public static bool Salto;
}
