/*
 * Moves a ball or arrow forward each frame after turning it toward Generador on the horizontal
 * plane only. Objects still named as the originals (no "(Clone)" suffix) stay still. When a clone
 * meets anything other than another clone ball, arrow or fire collider, it moves the single shared
 * Explosion object to its own position, plays it, and destroys itself after a short wait.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MoverBola : MonoBehaviour 
{
	
	public float Velocidad = 1;
	public Transform Generador;
	public GameObject Explosion;
	
	
	public virtual void Start ()
	{
		// Zeroing the x and z parts of the look rotation drops pitch and roll, so the object keeps
		// only the turn about the vertical axis.
		this.transform.LookAt(Generador.transform);
		Quaternion rot = this.transform.rotation;
		rot.x = 0;
		this.transform.rotation = rot;
		rot = this.transform.rotation;
		rot.z = 0;
		this.transform.rotation = rot;
	}
	
	public virtual void Update ()
	{
		
		// The uncloned originals act as templates and are never moved.
		if( this.gameObject.name == "Bola1" || this.gameObject.name == "Felchas" || this.gameObject.name == "Felchas2")		
			return;
		
		if(this.gameObject.name == "Bola2")
		{
			// Bola2 is held at local x = -1 every frame, so it only advances along its forward
			// axis.
			Vector3 pos = this.gameObject.transform.localPosition;
			pos.x = -1;
			this.gameObject.transform.localPosition = pos;
		}
		
		this.gameObject.transform.Translate(Vector3.forward * Time.deltaTime * Velocidad);
		
		// Play is called again every frame while the clone moves.
		if(this.gameObject.name == "Bola1(Clone)")
			this.GetComponent<ParticleSystem>().Play();
		
	}
	
	/// <summary>
	/// A clone meeting another ball, arrow or fire collider passes through it; meeting anything
	/// else, a ball or arrow clone explodes and is removed.
	/// </summary>
	public virtual IEnumerator OnTriggerStay (Collider other)
	{
		
		if(other.name == "Bola1(Clone)")
			yield break;
		
		if(other.name == "Flechas(Clone)")
			yield break;
		
		if(other.name == "Flechas2(Clone)")
			yield break;
		
		if(other.name == "FireColi(Clone)")
			yield break;
		
		if(this.gameObject.name == "Bola1(Clone)" || this.gameObject.name == "Flechas(Clone)" || this.gameObject.name == "Flechas2(Clone)")
		{
			this.gameObject.GetComponent<CapsuleCollider>().isTrigger = false;
			if(this.gameObject.name == "Bola1(Clone)")
				yield return new WaitForSeconds(0.1f);
			// Explosion is one shared object that is moved here, not a new instance.
			Explosion.transform.position = new Vector3(this.transform.position.x,this.transform.position.y,this.transform.position.z);
			Explosion.GetComponent<ParticleSystem>().Play();
			if(this.gameObject.name == "Bola1(Clone)")
			{
				this.GetComponent<ParticleSystem>().Stop();
				yield return new WaitForSeconds(0.1f);
			}
			// A Bola1 clone waits 0.1 + 0.1 + 0.03 = 0.23 s in total before it is destroyed; an
			// arrow clone waits only 0.03 s.
			yield return new WaitForSeconds(0.03f);
			Destroy(this.gameObject);
		}
	}
	
	public virtual void Main ()
	{
	}
}
