/*
 * Handles pickup of weapon 4, which the player picks up once. On pickup it records the item in
 * INICIO.OBJETOS under ID, plays a sound and removes the visible model OBJ. It selects weapon 4
 * only when no weapon is held. It fills magazine 4 when that weapon is active and reserve ammo
 * remains.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Arma4 : MonoBehaviour
{
    public int ID;

    public GameObject OBJ;

    /// <summary>
    /// Set on the first player contact; later trigger events return at once, even though this
    /// component outlives the destroyed OBJ.
    /// </summary>
    public bool cogido;

    public Arma4()
    {
    }

    public virtual void Start()
    {
        // An ID of 0 is never removed here, so such a pickup reappears on every load.
        if (INICIO.OBJETOS[ID] == 1 && ID > 0) {
            Object.Destroy(gameObject);
        }
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (cogido == true) {
            return;
        }
        if (other.name == "Player") {
            GetComponent<AudioSource>().Play();
            INICIO.OBJETOS[ID] = 1;
            // A held weapon is kept; weapon 4 becomes active only when ARMA is 0.
            if (INICIO.ARMA == 0) {
                INICIO.ARMA = 4;
            }
            INICIO.FrancoOn = true;
            Object.Destroy(OBJ);
            cogido = true;
            // Example: magazine 3, ARMA 4, Balas4 10 sets the magazine to 7 and ESTADO to 2.
            // Balas4 is not reduced here.
            if 
                (INICIO.PistolaCargador4 < 7 && INICIO.ARMA == 4 &&
                             INICIO.Balas4 > 0)
            {
                INICIO.PistolaCargador4 = 7;
                INICIO.ESTADO = 2;
            }
        }
    }

    public virtual void Main()
    {
    }
}
