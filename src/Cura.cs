/*
 * A pickup that adds Cantidad to INICIO.ENERGIA when Player enters it and marks OBJETOS[ID]. On a
 * later Start, a pickup whose ID is above 0 removes itself if already marked.
 */
using UnityEngine;

public class Cura : MonoBehaviour {
	public int ID;
	public int Cantidad = 5;
	public GameObject OBJ;
	public bool cogido;
	
	
	void Start () {
		if (INICIO.OBJETOS[ID] == 1 && ID > 0){Destroy(gameObject);}
	}
	
	
	void Update () {
		
		
	
	}
	
	void OnTriggerEnter(Collider other){
		if (cogido == true) {return;}
		if (other.name == "Player"){ 
			INICIO.OBJETOS[ID] = 1;
			GetComponent<AudioSource>().Play ();
			INICIO.ENERGIA += Cantidad; Destroy(OBJ); cogido= true;
			}
		
		
		}
}
