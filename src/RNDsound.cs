using UnityEngine;

[System.Serializable]
public class RNDsound : MonoBehaviour {
	

	public float Rangos;
	void Start (){
	}
	
	// Update is called once per frame
	void Update (){
	
		// Volume is picked again every frame, between 0.8 and 1.
		Rangos=Random.Range(0.8f,1f);
		GetComponent<AudioSource>().volume=Rangos;
	
	
	}
}
