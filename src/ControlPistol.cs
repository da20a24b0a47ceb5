/*
 * Drives the weapon Animator from INICIO.ESTADO. While INICIO.IDLE is 0, Update starts shot every
 * frame. For ESTADO 1 or 2, shot sets IDLE to 1, waits, then resets ESTADO and IDLE to 0, which
 * lets the next shot start.
 */
using UnityEngine;
using System.Collections;

public class ControlPistol : MonoBehaviour {
	private Animator Anix;
	public  bool RELOAD;
	

	void Start () {	
	Anix = GetComponent<Animator>();
	}
		
		
		void Update () {
	// INICIO hides ShotBTN while this copied flag is true.
	INICIO.RELOAD = RELOAD;
		if (INICIO.IDLE == 0 ){StartCoroutine(shot());}
		}
		
		
	public IEnumerator shot () {
		
		
		if (INICIO.ESTADO == 0 ){ Anix.SetInteger("Estado",0); }
		if (INICIO.ESTADO == 2 ){ INICIO.IDLE = 1; Anix.SetInteger("Estado",2); yield return new WaitForSeconds (0.2f); 
		INICIO.ESTADO = 0; INICIO.IDLE = 0;
		}
		if (INICIO.ESTADO == 1 ){ INICIO.IDLE = 1;
			Anix.SetInteger("Estado",1); 
			GetComponent<AudioSource>().Play ();
		//PISTOLa
		if (INICIO.ARMA== 1){
			// The wait after ESTADO 1 depends on INICIO.ARMA: 0.2 s for 1, 0.8 s for 2 and 4, and
			// 0.1 s for 3.
			yield return new WaitForSeconds (0.2f);
			INICIO.ESTADO = 0;
			INICIO.IDLE = 0;
		}
		
			//ESCOPETA
		if (INICIO.ARMA== 2){
			yield return new WaitForSeconds (0.8f);
			INICIO.ESTADO = 0;
			INICIO.IDLE = 0;
		}
		
		//RIFLE
		if (INICIO.ARMA== 3){
			yield return new WaitForSeconds (0.1f);
			INICIO.ESTADO = 0;
			INICIO.IDLE = 0;
		}
		
		//FRANCO
		if (INICIO.ARMA== 4){
			yield return new WaitForSeconds (0.8f);
			INICIO.ESTADO = 0;
			INICIO.IDLE = 0;
		}
		}
		}
}
