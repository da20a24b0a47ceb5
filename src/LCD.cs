/*
 * While Player stands in the trigger and INTER[ID] is still 0, sets INICIO.PuedePulsa and turns a
 * PULSA press into INTER[ID] = 1. Update shows LCDoff while Bloqueado is set, and otherwise LCDon
 * or LCDUsed according to INTER[ID].
 */
using UnityEngine;

public class LCD : MonoBehaviour {
	public int ID;
	public GameObject LCDon;
	public GameObject LCDoff;
	public GameObject LCDUsed;
	public bool Bloqueado;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Bloqueado == true){LCDoff.SetActive(true);
			LCDon.SetActive(false);
			LCDUsed.SetActive(false);
		}
		else{
		if (INICIO.INTER[ID] == 0){LCDon.SetActive(true); LCDUsed.SetActive(false); LCDoff.SetActive(false);}
		if (INICIO.INTER[ID] == 1){LCDon.SetActive(false); LCDUsed.SetActive(true); LCDoff.SetActive(false);}
			}
	
	}


 void OnTriggerStay(Collider other){
		
	 if (other.name == "Player" && INICIO.INTER[ID] == 0 && Bloqueado == false){
		INICIO.PuedePulsa = true;
		 if( INICIO.PULSA == true ){
		 INICIO.INTER[ID] = 1;
		 INICIO.PULSA = false;
			
			
			}
		 }
		}
	
	 void OnTriggerExit(Collider other ){
		// Any collider leaving the trigger clears PuedePulsa, not only Player.
		INICIO.PuedePulsa = false; 
		}
}
