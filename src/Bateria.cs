/*
 * Handles a one-time battery pickup. It adds Cantidad to the player's light charge, INICIO.Luz,
 * and records the item in INICIO.OBJETOS so it is removed on later loads.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Bateria : MonoBehaviour
{
    public int ID;

    public int Cantidad;

    public GameObject OBJ;

    public bool cogido;

    public Bateria()
    {
        // Default charge. Each pickup raises Luz by 5 unless the inspector sets another value.
        Cantidad = 5;
    }

    public virtual void Start()
    {
        // An ID of 0 never counts as collected here, so that battery respawns.
        if (INICIO.OBJETOS[ID] == 1 && ID > 0) {
            Object.Destroy(gameObject);
        }
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // Guards against a second trigger adding charge again after OBJ is gone.
        if (cogido == true) {
            return;
        }
        if (other.name == "Player") {
            INICIO.OBJETOS[ID] = 1;
            GetComponent<AudioSource>().Play();
            INICIO.Luz += Cantidad;
            Object.Destroy(OBJ);
            cogido = true;
        }
    }

    public virtual void Main()
    {
    }
}
