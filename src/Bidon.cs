/*
 * Handles a shootable barrel. Player bullets wear down its Vida. When it breaks, it damages the
 * player if within 5 units, enables the attached Generador component and destroys itself shortly
 * after.
 */
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Bidon : MonoBehaviour
{
    public float DistanciaMax;

    private int ESTADO;

    public int Vida;

    public bool shot;

    private Transform Person;

    private Animator Anix;

    public bool MUERTE;

    public Bidon()
    {
        DistanciaMax = 10;
        Vida = 4;
    }

    public virtual void Start()
    {
        Anix = GetComponent<Animator>();
        // Distance is measured from the object named "Objetivox", not from "Player".
        Person = GameObject.Find("Objetivox").transform;
    }

    public virtual void Update()
    {
        var flag = true;
        if (MUERTE == flag) {
            return;
        }
    }

    /// <summary>
    /// As a coroutine, each player bullet costs one Vida after 0.05 s. With the default 4, the
    /// fourth hit destroys the barrel, and later bullets find it dead.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.name == "Bala(Clone)") {
            shot = true;
            yield return new WaitForSeconds(0.050000f);
            Vida--;
            // Resets the hit-part marker, so a barrel hit is not reported as a body or head hit.
            INICIO.Body = 0;
            // The MUERTE check keeps overlapping hit coroutines from running the break sequence
            // twice.
            if (Vida <= 0 && MUERTE == false) {
                MUERTE = true;
                // A barrel exactly 5 units away still costs 30 energy. At 5.1 it costs nothing.
                if (!(Vector3.Distance(Person.position, this.transform.position) > 5f)) {
                    INICIO.ENERGIA -= 30;
                }
                gameObject.GetComponent<Generador>().enabled = true;
                yield return new WaitForSeconds(0.100000f);
                Object.Destroy(gameObject);
                yield break;
            }
        }
    }

    public virtual void Main()
    {
    }
}
