/*
 * Each frame this object pushes itself forward while turning toward Player. On its first
 * qualifying contact it records in INICIO.VISION whether it reached Player, then destroys itself.
 */
using UnityEngine;

public class ColisionCV : MonoBehaviour {
	
	GameObject Objetivo;
	float xx,zz;
	
	
	void Start () {
		
		Objetivo = GameObject.Find("Player");
		xx = gameObject.transform.localPosition.x;
		zz = gameObject.transform.localPosition.z;
	}
	
	
	void Update () {
		
	GetComponent<Rigidbody>().AddForce(transform.forward*6);
	gameObject.transform.LookAt(Objetivo.transform);
			
		}
		
void OnTriggerStay(Collider other){
		if (other.name == "CV(Clone)") {return;}
		if (other.name == "Bala(Clone)") {return;}
		if (other.name == "BalaENE(Clone)") {return;}
		// Other probes, bullets and the Cuerpo, Ladder and Cabeza tags are ignored, so the probe
		// keeps flying past them.
		if (other.tag != "Cuerpo" && other.tag != "Ladder" && other.tag != "Cabeza"){ 
			
		if (other.name == "Player"){ INICIO.VISION = true; }
		else { INICIO.VISION = false;}
			
		Destroy(gameObject);	
			}
		}
		
}
