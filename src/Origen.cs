using UnityEngine;

/// <summary>
/// Teleport origin marker that holds its destination as both a numeric ID and a name. The player
/// entering its trigger loads the scene Destino, where the Destino with DestinoID receives it.
/// </summary>
[System.Serializable]
public class Origen : MonoBehaviour 
{
	public int DestinoID=0;
	public string Destino;
	
	
	public virtual void Start ()
	{
	
	}
	
	public virtual void Update ()
	{
	
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		if(other.name == "Player")
		{
			INICIO.TELETRANSPORTE = true;
			INICIO.Destinos = DestinoID;
			INICIO.CARGANDO = true;
			INICIO.async = Application.LoadLevelAsync(Destino);
		}
	}
	
	public virtual void Main ()
	{
	}
}
