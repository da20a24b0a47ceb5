using UnityEngine;

public class Daño : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Overlay opacity rises as energy falls: 100 gives 0, 25 gives 0.75.
		float con = (1-INICIO.ENERGIA/100);
		
		Color c = gameObject.GetComponent<GUITexture>().color;
         c.a = con;
         gameObject.GetComponent<GUITexture>().color = c;
		
	}
}
