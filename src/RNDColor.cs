/*
 * At start, sets the red, green and blue channels of this object's material color to independent
 * random values, leaving alpha as it was.
 */
using UnityEngine;

[System.Serializable]
public class RNDColor : MonoBehaviour {

	
	void Start () {
		// One plus a float in [-0.2, 0.4] gives 0.8 to 1.4; e.g. a draw of -0.1 gives 0.9.
		var ras=1+Random.Range(-0.2f,0.4f);
		Color color=this.GetComponent<Renderer>().material.color;
		color.r=ras;
		this.GetComponent<Renderer>().material.color=color;
		ras=1+Random.Range(-0.2f,0.4f);
		color=this.GetComponent<Renderer>().material.color;
		color.g=ras;
		this.GetComponent<Renderer>().material.color=color;
		ras=1+Random.Range(-0.2f,0.4f);
		color=this.GetComponent<Renderer>().material.color;
		color.b=ras;
		this.GetComponent<Renderer>().material.color=color;
	}
	
	// Update is called once per frame
	
	
	void Update () {
	}
}
