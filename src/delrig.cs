/*
 * Start runs as a coroutine and removes this object's Rigidbody two seconds after it begins.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class delrig : MonoBehaviour {
	IEnumerator Start () {
		yield return new WaitForSeconds(2);
		 Destroy(GetComponent<Rigidbody>());
	}
	
	void Update () {
	
	}
}
