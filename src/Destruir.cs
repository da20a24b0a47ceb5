using UnityEngine;
using System.Collections;

public class Destruir : MonoBehaviour {
	
	public float Tiempo = 3;
	
	/// <summary>
	/// Removes the object Tiempo seconds after it appears, 3 by default.
	/// </summary>
	IEnumerator Start(){
		yield return new WaitForSeconds(Tiempo);
		Destroy(gameObject);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
}
