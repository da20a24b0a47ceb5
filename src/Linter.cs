using UnityEngine;

public class Linter : MonoBehaviour {
	public Texture LinOff;
	public Texture LinOn;
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Matches the HUD icon to the flashlight state every frame.
		if (INICIO.Linterna == false ){ GetComponent<GUITexture>().texture = LinOff;}
		if (INICIO.Linterna == true ){ GetComponent<GUITexture>().texture = LinOn;}
		
		}
}
