/*
 * Each frame, copies the y component of this object's local rotation quaternion into INICIO.ROT.
 */
using UnityEngine;

[System.Serializable]
public class Rotar : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	INICIO.ROT=gameObject.transform.localRotation.y;
	}
}
