using UnityEngine;

/// <summary>
/// Teleport origin marker that holds its destination as both a numeric ID and a name.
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
	
	public virtual void Main ()
	{
	}
}
