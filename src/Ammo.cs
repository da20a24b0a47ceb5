/*
 * Pickup that, when an object named "Player" enters its trigger, plays a sound, sets its
 * INICIO.OBJETOS entry to 1 and adds Cantidad to INICIO.Balas1.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Ammo : MonoBehaviour
{
    public int ID;
    public int Cantidad;
    public GameObject OBJ;
    public bool cogido;

    public Ammo() => Cantidad = 5;

    void Start()
    {
        if (INICIO.OBJETOS[ID] == 1 && ID > 0)
            Destroy(gameObject);
    }

    void Update() { }

    IEnumerator OnTriggerEnter(Collider other)
    {
        if (cogido == true) yield break;

        if (other.name == "Player")
        {
            GetComponent<AudioSource>().Play();
            INICIO.OBJETOS[ID] = 1;
            INICIO.Balas1 += Cantidad;
            Destroy(OBJ);
            cogido = true;
            // The one-second wait keeps this object, and the AudioSource on it, alive while the
            // sound plays; cogido blocks a repeat pickup meanwhile.
            yield return new WaitForSeconds(1);
            Destroy(gameObject);
        }
    }
}
