/*
 * Starts the music once; the static flag keeps any duplicate silent, and the object survives scene
 * loads.
 */
using UnityEngine;
[System.Serializable]
public class musica : MonoBehaviour {
	public static bool sonando;
	void Start()
	{
	}

void Update () {

	if(sonando==false)
	{
	sonando=true;
	GetComponent<AudioSource>().Play();
      DontDestroyOnLoad (gameObject);
	}
	
}
}
