using UnityEngine;

public class EstiraTexto : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		// strech the text on Start();	
		GetComponent<GUIText>().fontSize = Screen.width * GetComponent<GUIText>().fontSize / 1134;
		Vector2 offset = GetComponent<GUIText>().pixelOffset;
		offset.x = offset.x * Screen.width / 1134;
		GetComponent<GUIText>().pixelOffset = offset;
		offset = GetComponent<GUIText>().pixelOffset;
		offset.y = offset.y * Screen.height / 638;
		GetComponent<GUIText>().pixelOffset = offset;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
