/*
 * Each frame, sets the object's local z and x to its starting position plus independent random
 * offsets in [-Rango, Rango], so it jitters horizontally around that point while y stays fixed.
 */
using UnityEngine;

[System.Serializable]
public class RNDMovHoriz : MonoBehaviour {

	private float zz;
	private float Rangos,Rangos2;
	private float xx;
	public float Rango;
	/// <summary>
	/// Offsets are applied to these stored values, not the current position, so the jitter never
	/// drifts.
	/// </summary>
	void Start () {
		zz=gameObject.transform.localPosition.z;
		xx=gameObject.transform.localPosition.x;
	}
	
	// Update is called once per frame
	void Update () {
		// E.g. Rango 0.5 and start z 3 give a z between 2.5 and 3.5.
		Rangos=Random.Range(Rango*-1,Rango);
		Rangos2=Random.Range(Rango*-1,Rango);
		var posx=zz+Rangos;
		Vector3 pos=gameObject.transform.localPosition;
		pos.z=posx;
		gameObject.transform.localPosition=pos;
		posx=xx+Rangos2;
		pos=gameObject.transform.localPosition;
		pos.x=posx;
		gameObject.transform.localPosition=pos;
		
		
	}
}
