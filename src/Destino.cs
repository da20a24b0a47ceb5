/*
 * On Start, if INICIO.TELETRANSPORTE is set and INICIO.Destinos equals DestinoID, it waits 0.1 s,
 * moves Player here and turns it toward Mira. It then clears both flags, so only one target acts
 * on them.
 */
using UnityEngine;
using System.Collections;

public class Destino : MonoBehaviour {
	public int DestinoID;
	Transform Person;
	public Transform Mira;
	
	
	
	IEnumerator Start () {
		Person = GameObject.Find("Player").transform;
		if(INICIO.TELETRANSPORTE == true && INICIO.Destinos == DestinoID) {
		yield return new WaitForSeconds(0.1f);
		INICIO.TELETRANSPORTE = false;
		// The three copy-and-assign steps together place Player exactly at this object's x, y and
		// z.
		Vector3 v3 = Person.transform.position;
		v3.x = gameObject.transform.position.x;
		Person.transform.position = v3;
		v3 = Person.transform.position;
		v3.y = gameObject.transform.position.y;
		Person.transform.position = v3;
		v3 = Person.transform.position;
		v3.z = gameObject.transform.position.z;
		Person.transform.position = v3;
		Person.transform.LookAt(Mira);
		// Keeping only the turn about up keeps the view level after LookAt.
		Quaternion p = Person.transform.rotation;
		p = Quaternion.Euler(0, p.eulerAngles.y, 0);
		Person.transform.rotation = p;
		INICIO.Destinos = 0;
		}
	}
	
	
	void Update () {
		
		
	}
}
