/*
 * Keeps a Rigidbody projectile pointing along its velocity. It removes the projectile through
 * Kill, either on its first collision or after a timer, and spawns the explosion turned toward the
 * contact surface.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(Rigidbody))]
public class Projectile : MonoBehaviour 
{
	
	public GameObject explosion;
	public float destroyDelay;
	public float timeOut = 3.0f;
	public GameObject[] objectsToDestroy;
	public ContactPoint contact;
	private Quaternion rotation;

	public virtual void Start ()
	{
		// A positive destroyDelay replaces timeOut and also stops collisions from killing the
		// projectile early.
		if (destroyDelay > 0)
			Invoke("Kill", destroyDelay);
		else 
			Invoke("Kill", timeOut);
	}
	
	public virtual void FixedUpdate ()
	{
		transform.rotation = Quaternion.LookRotation(GetComponent<Rigidbody>().velocity);
	}
	
	public virtual void OnCollisionEnter (Collision collision)
	{
		contact = collision.contacts[0];
		// Maps up onto the surface normal. If only the timer fires, rotation keeps its default
		// value.
		rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
		if (destroyDelay <= 0)
			Kill();
	}
	
	public virtual void Kill ()
	{
		Instantiate(explosion, transform.position, rotation);
		
		// if there is a particle emitter
		ParticleEmitter emitter = GetComponentInChildren<ParticleEmitter>();
		if(emitter)
	    	emitter.emit = false;
		
		// Finally, remove our projectile
		transform.DetachChildren();
		Destroy(gameObject);
		
		// if there is an array of object to destroy associated with this projectile
		if(objectsToDestroy.Length > 0)
		{
			for(int i = 0; i < objectsToDestroy.Length; i++)
				Destroy(objectsToDestroy[i]);
		}
	}
	
	public virtual void Main ()
	{
	}
}
