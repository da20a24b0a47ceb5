/*
 * At start, gives this object's renderer one of four assigned materials, picked at random, or
 * leaves its current material.
 */
using UnityEngine;

[System.Serializable]
public class RNDSkin : MonoBehaviour {
	public Material Skin1;
	public Material Skin2;
	public Material Skin3;
	public Material Skin4;
	
	private int i;
	
	void Start () {
		// The integer form of Random.Range excludes its maximum, so i is 0 to 4; a 4 matches no
		// branch and the current material stays.
		i=Random.Range(0,5);
		
		if(i==0)gameObject.GetComponent<Renderer>().material=Skin1;
		if(i==1)gameObject.GetComponent<Renderer>().material=Skin2;
		if(i==2)gameObject.GetComponent<Renderer>().material=Skin3;
		if(i==3)gameObject.GetComponent<Renderer>().material=Skin4;
	}
	
	// Update is called once per frame
	void Update () {
	}
}
