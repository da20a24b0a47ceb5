using UnityEngine;

/// <summary>
/// Keeps Obj visible and volume at full only while INICIO.CARGANDO is set.
/// </summary>
public class Carga : MonoBehaviour {
	
	public GameObject Obj;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	if (INICIO.CARGANDO == true)
	{
		AudioListener.volume =1;
		Obj.SetActive(true);
	
	}
	else
	{
			Obj.SetActive(false);
	}
	
	}
}
