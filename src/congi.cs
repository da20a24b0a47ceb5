/*
 * Each frame, activates exactly one of Este1, Este2 or Este3 for screen.btn values 0, 1 and 2, and
 * shows config only while INICIO.Confi is true; other btn values leave those three unchanged.
 */
using UnityEngine;
[System.Serializable]
public class congi : MonoBehaviour {
	public GameObject config;
	public GameObject Este1;
	public GameObject Este2;
	public GameObject Este3;
	void Start() {
	}
	
	void Update () {
	if(screen.btn==0)
	{
		Este1.SetActive(true);
		Este2.SetActive(false);
		Este3.SetActive(false);
	}
	
	if(screen.btn==1)
	{	
		Este1.SetActive(false);
		Este2.SetActive(true);
		Este3.SetActive(false);
	}
	
	if(screen.btn==2)
	{
		Este1.SetActive(false);
		Este2.SetActive(false);
		Este3.SetActive(true);
	}
	
	if(!INICIO.Confi)
		config.SetActive(false);
	else 
		config.SetActive(true);
	}
}
