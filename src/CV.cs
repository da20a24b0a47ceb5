using UnityEngine;

/// <summary>
/// Vision-cone trigger that reports in INICIO.VISION whether the player is inside it.
/// </summary>
public class CV : MonoBehaviour {

	float xx;
	float zz;
	GameObject Objetivo;
	// Use this for initialization
	public void Start () {

		Objetivo = GameObject.Find("Player");
		xx = gameObject.transform.localPosition.x;
		zz = gameObject.transform.localPosition.z;
	}
	
	// Update is called once per frame
	public void Update () {


	}

	public void OnTriggerStay (Collider other) {
		// cono de vision

		if(other.tag != "Cuerpo"  && other.tag != "Ladder"  && other.tag != "Cabeza")
			if(other.name == "Player" && other.name != string.Empty)
					INICIO.VISION = true;
			else
					INICIO.VISION = false;
	}
}
