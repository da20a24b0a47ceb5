/*
 * Spawns copies of one of four objects at this object's position with no rotation. It spawns at
 * most once every velocidadDeGeneracion seconds until a count limit is reached. An object named
 * GeneraBala also plays its sound on each spawn.
 */
using UnityEngine;


	[System.Serializable]
public class generaDeath : MonoBehaviour{

	
	private GameObject objetoAInstanciar;
	public GameObject objetoAInstanciar1;
	
	public GameObject objetoAInstanciar2;
	public GameObject objetoAInstanciar3;
	public GameObject objetoAInstanciar4;
	public int r;
	public int numeroDeInstancias;	
	public float velocidadDeGeneracion;	
	private Quaternion rot=Quaternion.identity;
	private int nInstancias;
	private float tiempoDeGeneracion;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// The integer form excludes 4, so each of the four objects is equally likely on every frame.
	r = Random.Range (0, 4);
	if(r==0)
	objetoAInstanciar=objetoAInstanciar1;
	if(r==1)
	objetoAInstanciar=objetoAInstanciar2;
	if(r==2)
	objetoAInstanciar=objetoAInstanciar3;
	if(r==3)
	objetoAInstanciar=objetoAInstanciar4;
	// The test uses <=, so numeroDeInstancias plus one objects appear; e.g. a limit of 5 gives 6.
	if(nInstancias<=numeroDeInstancias)
	if(Time.time>tiempoDeGeneracion)
		{
		if(gameObject.name=="GeneraBala")
		GetComponent<AudioSource>().Play();
		nInstancias++;
		tiempoDeGeneracion=Time.time+velocidadDeGeneracion;
	Instantiate(objetoAInstanciar,gameObject.transform.position,rot);
	
		}
	
	}
}
