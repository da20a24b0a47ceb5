/*
 * Casts a ray from the main camera through the first touch. When a touch begins on an object
 * tagged LCD while INICIO.PuedePulsa is true and INICIO.MOV is false, it sets INICIO.PULSA and the
 * static drop flag and records the hit point and the hit object's transform.
 */
using UnityEngine;
[System.Serializable]
public class toque : MonoBehaviour {
	private float v;
	private float vv;
	private float vvv;
 	private float s;
	private float ss;
	private float sss;
	private Transform sel;
	public static bool drop;
	
	private GameObject Person;
	
	void Start(){
		Person=GameObject.Find("Player");
	}

void Update () {
if (Input.touchCount > 0) {
	Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
	RaycastHit hit;
	if (Physics.Raycast(ray, out hit)){
		if (hit.collider.gameObject.tag == "LCD" && INICIO.PuedePulsa==true&&INICIO.MOV==false){
			if (Input.GetTouch(0).phase == TouchPhase.Began&&INICIO.MOV==false){
	
	INICIO.PULSA=true;
	drop=true;
	s=hit.point.y;
	v=hit.point.x;
	ss=hit.point.y;
	vv=hit.point.x;
	sel=hit.collider.gameObject.transform;

			}
		}
		
	  }

    }
    
}
}
