/*
 * Spawns a randomly chosen one of four prefabs at its own position every velocidadDeGeneracion
 * seconds. The object named GENE destroys itself once it has spawned numeroDeInstancias.
 */
using UnityEngine;

public class GENE : MonoBehaviour {
	float xx,zz;
	public GameObject objetoAInstanciar1;
	public GameObject objetoAInstanciar2;
	public GameObject objetoAInstanciar3;
	public GameObject objetoAInstanciar4;
	GameObject objetoAInstanciar;
	public int numeroDeInstancias; 
    public float velocidadDeGeneracion;
    public float Rango;
	

    Quaternion rot;
    int nInstancias;
    float tiempoDeGeneracion;
	
	 public GENE ()
    {
		rot = Quaternion.identity;
    }
	
	// Use this for initialization
	void Start () {
		
		xx = gameObject.transform.position.x;
		zz = gameObject.transform.position.z;
		
	}
	
	// Update is called once per frame
	void Update () {
		// The int overload excludes 5, so Rango is 1 to 4. Any inspector value of Rango is
		// overwritten each frame.
		Rango = Random.Range(1,5);
		
		if (Rango == 1 ){objetoAInstanciar = objetoAInstanciar1;}
		if (Rango == 2 ){objetoAInstanciar = objetoAInstanciar2;}
		if (Rango == 3 ){objetoAInstanciar = objetoAInstanciar3;}
		if (Rango == 4 ){objetoAInstanciar = objetoAInstanciar4;}
		
		 // The <= lets other objects spawn one extra. With numeroDeInstancias 3, spawns run while
		 // the count is 0 to 3, four in all.
		 if (nInstancias <= numeroDeInstancias)
        {
            if (Time.time <= tiempoDeGeneracion)
            {
                return;
            }
                nInstancias++;
                tiempoDeGeneracion = Time.time + velocidadDeGeneracion;
                Instantiate(objetoAInstanciar, gameObject.transform.position, rot);
				if (gameObject.name == "GENE" && nInstancias >= numeroDeInstancias){Destroy(gameObject);}
        }
	}
}
