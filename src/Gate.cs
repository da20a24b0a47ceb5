using UnityEngine;

public class Gate : MonoBehaviour {
	
	public int ID;
	private Animator Anix;
	
	// Use this for initialization
	void Start () {
	Anix = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		
		
		if (INICIO.INTER[ID] == 0 ){ Anix.SetInteger("Estado",0);}
		
		if (INICIO.INTER[ID] == 1 ){ Anix.SetInteger("Estado",1);}
		
		}
	
}
