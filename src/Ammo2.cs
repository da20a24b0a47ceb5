/*
 * Pickup that adds to INICIO.Balas3: when "Player" enters its trigger it plays a sound, sets
 * OBJETOS[ID] to 1, adds Cantidad and destroys OBJ.
 */
using UnityEngine;

[System.Serializable]
public class Ammo2 : MonoBehaviour
{
    public int ID;
    public int Cantidad;
    public GameObject OBJ;
    public bool cogido;

    public Ammo2() => Cantidad = 5;

    void Start()
    {
        if (INICIO.OBJETOS[ID] == 1 && ID > 0)
            Destroy(gameObject);
    }

    void Update() { }

    void OnTriggerEnter(Collider other)
    {
        // Set on the first pickup, so any later trigger entry returns here without adding ammo
        // again.
        if (cogido == true) return;

        if (other.name == "Player")
        {
            GetComponent<AudioSource>().Play();
            INICIO.OBJETOS[ID] = 1;
            INICIO.Balas3 += Cantidad;
            Destroy(OBJ);
            cogido = true;
        }
    }
}
