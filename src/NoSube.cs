/*
 * Sets INICIO.NOSUBE while the object named Player stays in this trigger. It clears the flag when
 * any collider leaves.
 */
using UnityEngine;

[System.Serializable]
public class NoSube : MonoBehaviour 
{
	
	public virtual void Start ()
	{
	
	}
	
	public virtual void Update ()
	{
	
	}
	
	public virtual void OnTriggerStay (Collider other)
	{
		if(other.name == "Player")
		{
			INICIO.NOSUBE=true;
		}
	}
	
	public virtual void OnTriggerExit ()
	{
		INICIO.NOSUBE=false;
	}
	
	public virtual void Main ()
	{
	}
}
