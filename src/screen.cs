using UnityEngine;

/// <summary>
/// Screen settings shared by the menu: btn is the chosen resolution (0, 1 or 2) and toc is set
/// while a resolution change is under way, so a load does not start its scene.
/// </summary>
public class screen : MonoBehaviour {
	public static bool toc;
	public static int btn;
}
