/*
 * When an object named Player enters this trigger, subtracts Cantidad from the shared
 * INICIO.ENERGIA if it is positive, otherwise sets it to zero.
 */
using UnityEngine;

[System.Serializable]
public class RestaEnergia : MonoBehaviour {

	public float Cantidad=5;
	
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerEnter(Collider other){
	if(other.name=="Player")
	 if(INICIO.ENERGIA>0)
		INICIO.ENERGIA-=Cantidad;
	else
		INICIO.ENERGIA=0;
	
	}
}
