/*
 * Pickup that adds to INICIO.Balas4, otherwise like Ammo2; the constructor sets Cantidad to 5, but
 * a serialized value replaces it.
 */
using UnityEngine;

[System.Serializable]
public class Ammo3 : MonoBehaviour
{
    public int ID;
    public int Cantidad;
    public GameObject OBJ;
    public bool cogido;

    public Ammo3() => Cantidad = 5;

    void Start()
    {
        // An OBJETOS entry of 1 marks the pickup as already taken, so it is removed at start.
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
            INICIO.Balas4 += Cantidad;
            Destroy(OBJ);
            cogido = true;
        }
    }
}
