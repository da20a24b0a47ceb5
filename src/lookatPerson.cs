/*
 * Turns this object every frame to face the object named Objetivox, which is looked up once at
 * start.
 */
using UnityEngine;

[System.Serializable]
public class lookatPerson : MonoBehaviour {
	public Transform person;

	void Start()
	{
		person=GameObject.Find("Objetivox").transform;
	}

    void Update () {
        gameObject.transform.LookAt(person);
    }
}
