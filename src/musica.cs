using UnityEngine;
[System.Serializable]
public class musica : MonoBehaviour {
	public static bool er;
	void Start()
	{
	}

void Update () {

	// The static flag lets only the first instance play and survive scene loads.
	if(er==false)
	{
	er=true;
	GetComponent<AudioSource>().Play();
      DontDestroyOnLoad (gameObject);
	}
	
}
}
