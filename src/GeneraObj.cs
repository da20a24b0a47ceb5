using UnityEngine;

public class GeneraObj : MonoBehaviour {
	float xx,zz;
	GameObject objetoAInstanciar;
	public bool NOdestruir;
	public GameObject objetoAInstanciar1;
	public GameObject objetoAInstanciar2;
	public GameObject objetoAInstanciar3;
	public GameObject objetoAInstanciar4;
	public int numeroDeInstancias;
	
	
	
    public float velocidadDeGeneracion;
	int Rango;
	
	 public GeneraObj ()
    {
        // Default of one. A value set in the inspector replaces it.
        numeroDeInstancias = 1;
		rot = Quaternion.identity;
    }
	
    Quaternion rot;
    int nInstancias;
    float tiempoDeGeneracion;
	
	
	
	// Use this for initialization
	void Start () {
		xx = gameObject.transform.position.x;
		zz = gameObject.transform.position.z;
	// Picks one of four prefabs once, at start. The int Range excludes 5.
	Rango =  Random.Range(1,5);
		
		if (Rango == 1 ){objetoAInstanciar = objetoAInstanciar1;}
		if (Rango == 2 ){objetoAInstanciar = objetoAInstanciar2;}
		if (Rango == 3 ){objetoAInstanciar = objetoAInstanciar3;}
		if (Rango == 4 ){objetoAInstanciar = objetoAInstanciar4;}
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
		 if (nInstancias <= numeroDeInstancias)
        {
            if (Time.time > tiempoDeGeneracion)
            {
              nInstancias++;
		
		  // Makes numeroDeInstancias + 1 copies, velocidadDeGeneracion apart, while NOdestruir is
		  // set. Otherwise it makes one copy and the spawner destroys itself.
		  tiempoDeGeneracion = Time.time + velocidadDeGeneracion;
                Instantiate(objetoAInstanciar, gameObject.transform.position, rot);
				if (NOdestruir == false){Destroy(gameObject);}
            }
                
        }
	}
}
