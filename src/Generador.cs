/*
 * Spawns objetoAInstanciar at its own position every velocidadDeGeneracion seconds until it has
 * made numeroDeInstancias + 1 copies. When the object is named GeneraBala, it plays its
 * AudioSource with each spawn.
 */
using UnityEngine;

public class Generador : MonoBehaviour
{
   
    public GameObject objetoAInstanciar;
    
    public int numeroDeInstancias;
    
    public float velocidadDeGeneracion;

    Quaternion rot;
    int nInstancias;
    float tiempoDeGeneracion;
        
    public Generador ()
    {
        
        rot = Quaternion.identity;
    }

    void Start ()
    {
    }

    void Update ()
    {
        if (nInstancias <= numeroDeInstancias)
        {
            // tiempoDeGeneracion starts at 0, so the first spawn comes on the first frame where
            // Time.time exceeds 0.
            if (Time.time <= tiempoDeGeneracion)
            {
                return;
            }
			if (gameObject.name == "GeneraBala"){GetComponent<AudioSource>().Play();}
                nInstancias++;
                tiempoDeGeneracion = Time.time + velocidadDeGeneracion;
                Instantiate(objetoAInstanciar, gameObject.transform.position, rot);
        }
    }
		
   

}
