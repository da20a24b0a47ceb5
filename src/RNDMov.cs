/*
 * Each frame, sets the object's local x and y to its starting position plus independent random
 * offsets in [-Rango, Rango], so it jitters around that point while z stays fixed.
 */
using UnityEngine;

[System.Serializable]
public class RNDMov : MonoBehaviour {

	private float xx;
	private float Rangos,Rangos2;
	private float yy;
	public float Rango;
	/// <summary>
	/// Offsets are applied to these stored values, not the current position, so the jitter never
	/// drifts.
	/// </summary>
	void Start () {
		xx=gameObject.transform.localPosition.x;
		yy=gameObject.transform.localPosition.y;
	}
	
	// Update is called once per frame
	void Update () {
		// E.g. Rango 0.1 and start x 2 give an x between 1.9 and 2.1.
		Rangos=Random.Range(Rango*-1,Rango);
		Rangos2=Random.Range(Rango*-1,Rango);
		var posx=xx+Rangos;
		Vector3 pos=gameObject.transform.localPosition;
		pos.x=posx;
		gameObject.transform.localPosition=pos;
		posx=yy+Rangos2;
		pos=gameObject.transform.localPosition;
		pos.y=posx;
		gameObject.transform.localPosition=pos;
		
		
	}
}
