/*
 * Spins the object around its Y Euler angle at yy degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class RotateY : MonoBehaviour {
	public float yy=90;

	void Start (){
	}
	
	// Update is called once per frame
	void Update (){
		Quaternion rotation=transform.rotation;
		Vector3 angles=rotation.eulerAngles;
		// Scaling by Time.deltaTime keeps the speed frame-rate independent; e.g. yy 90 gives a
		// quarter turn each second.
		angles.y=transform.rotation.eulerAngles.y+(yy*Time.deltaTime);
		rotation.eulerAngles=angles;
		transform.rotation=rotation;
	}
}
