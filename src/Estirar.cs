/*
 * On Start, scales a GUITexture's pixel inset from a 1134 by 638 reference size to the current
 * screen. Each frame it hides the texture of the object named Sombra2 while its GUIText is empty.
 */
using UnityEngine;

public class Estirar : MonoBehaviour {
	
	float xx;
	float yy;
	
	void Start () {	
		// streching the picture on Start();
		Rect inset = GetComponent<GUITexture>().pixelInset;
		// Example: on a 2268-pixel-wide screen, a width of 100 becomes 2268 * 100 / 1134 = 200.
		inset.width = Screen.width * inset.width / 1134;
		GetComponent<GUITexture>().pixelInset = inset;
		inset = GetComponent<GUITexture>().pixelInset;
		inset.height = Screen.height * inset.height / 638;
		GetComponent<GUITexture>().pixelInset = inset;
		inset = GetComponent<GUITexture>().pixelInset;
		inset.x = inset.x * Screen.width / 1134;
		GetComponent<GUITexture>().pixelInset = inset;
		inset = GetComponent<GUITexture>().pixelInset;
		inset.y = inset.y * Screen.height / 638;
		GetComponent<GUITexture>().pixelInset = inset;
		xx = GetComponent<GUITexture>().pixelInset.width;
		yy = GetComponent<GUITexture>().pixelInset.height;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (gameObject.name == "Sombra2" && GetComponent<GUIText>().text == string.Empty){GetComponent<GUITexture>().enabled = false;}
		else { GetComponent<GUITexture>().enabled = true;}
	}
}
