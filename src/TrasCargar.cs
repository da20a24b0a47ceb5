using UnityEngine;

[System.Serializable]
public class TrasCargar : MonoBehaviour {

	void Start (){
	}
	
	// Update is called once per frame
	void Update (){
	// Removes this object on the first frame INICIO.CARGANDO is true.
	if(INICIO.CARGANDO==true)
		Destroy(gameObject);
		
	}
}
