/*
 * Same pickup as Ammo but adds to INICIO.Balas2; it destroys only OBJ and leaves this object in
 * place, with cogido stopping a second payout.
 */
using UnityEngine;

[System.Serializable]
public class Ammo1 : MonoBehaviour
{
    public int ID;
    public int Cantidad;
    public GameObject OBJ;
    public bool cogido;

    public Ammo1() => Cantidad = 5;

    void Start()
    {
        // An ID of 0 never passes this check, so that pickup is never removed at start.
        if (INICIO.OBJETOS[ID] == 1 && ID > 0)
            Destroy(gameObject);
    }

    void Update() { }

    void OnTriggerEnter(Collider other)
    {
        if (cogido == true) return;

        if (other.name == "Player")
        {
            GetComponent<AudioSource>().Play();
            INICIO.OBJETOS[ID] = 1;
            INICIO.Balas2 += Cantidad;
            Destroy(OBJ);
            cogido = true;
        }
    }
}
