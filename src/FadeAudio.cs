using UnityEngine;

/// <summary>
/// Holds only the public value s and does nothing each frame.
/// </summary>
public class FadeAudio : MonoBehaviour {
public float s;

	// Use this for initialization
	void Start () {
		

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
