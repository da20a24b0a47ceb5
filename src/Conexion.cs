using UnityEngine;

/// <summary>
/// Keeps NETs true while the device reaches a network; the menu buttons that start a game need it.
/// </summary>
public class Conexion : MonoBehaviour {
	public static bool NETs;

	void Update () {
		NETs = Application.internetReachability != NetworkReachability.NotReachable;
	}
}
