/*
 * Shows its object only while ID equals INICIO.MISION and no INICIO flag is set; when Player
 * touches it, it animates, advances the mission and destroys itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Mision : MonoBehaviour
{
	public int ID;
	public GameObject Obj;
	float rr,gg,bb;
	public IEnumerator Start ()
	{
		Obj.SetActive(false);
		yield return new WaitForSeconds(2);
	}

	public void Update ()
	{
		if(ID == INICIO.MISION && !INICIO.VOLVER && !INICIO.SALVAR && !INICIO.Configu)
			Obj.SetActive(true);
		else Obj.SetActive(false);
	}

	public IEnumerator OnTriggerEnter (Collider other)
	{
		if(other.name == "Player" && ID == INICIO.MISION)
		{
			Obj.GetComponent<Animator>().SetInteger("Estado", 1);
			yield return new WaitForSeconds(0.5f);
			// Runs after the half-second wait, so the marker whose ID matches the new value shows
			// its object in its own Update.
			INICIO.MISION++;
			Destroy(gameObject);
		}
	}
}
