/*
 * Drives an enemy bullet aimed at "Player". Its movement and collider stretching match the player
 * bullet. It also ignores other bullets and CV objects. Scenery spawns ShotWall. A collider tagged
 * Player takes 10 energy and spawns Blood. Either outcome destroys the bullet.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class BalaENE : MonoBehaviour
{
    public float Velocidad;

    public GameObject Objetivo;

    public GameObject ShotWall;

    public GameObject Blood;

    private Quaternion rot;

    public BalaENE()
    {
        rot = Quaternion.identity;
    }

    public virtual void Start()
    {
        // The target is looked up once, so the bullet does not home in on the player.
        Objetivo = GameObject.Find("Player");
        gameObject.transform.LookAt(Objetivo.transform);
    }

    public virtual void Update()
    {
        GetComponent<Rigidbody>().AddForce(transform.forward * Velocidad * 100f);
        // The collider grows like the player bullet's: height +20 per second, center z +10 per
        // second.
        GetComponent<CapsuleCollider>().height = GetComponent<CapsuleCollider>().height + Time.deltaTime * 20f;
        Vector3 center = GetComponent<CapsuleCollider>().center;
        center.z = center.z + Time.deltaTime * 10f;
        GetComponent<CapsuleCollider>().center = center;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // Both enemy variants and the player bullet pass through one another.
        if (other.name == "Bala(Clone)") {
            return;
        }
        if (other.name == "BalaENE(Clone)") {
            return;
        }
        if (other.name == "BalaENE2(Clone)") {
            return;
        }
        if (other.tag == "CV") {
            return;
        }
        // Only clones named BalaENE or BalaENE2 react, so a hand-placed bullet with another name
        // passes through everything.
        if (this.gameObject.name == "BalaENE(Clone)" || this.gameObject.name == "BalaENE2(Clone)") {
            // The Player name is excluded from the wall branch, so hitting the player never spawns
            // ShotWall.
            if (other.name != "CV(Clone)" && other.name != "Player" && other.tag != "Ladder" && other.tag != "Cabeza" && other.tag != "Cuerpo") {
                Object.Instantiate(ShotWall, this.gameObject.transform.position, rot);
                Object.Destroy(this.gameObject);
            }
        }
        if (this.gameObject.name == "BalaENE(Clone)" || this.gameObject.name == "BalaENE2(Clone)") {
            // Damage keys on the Player tag, while the wall check above keys on the Player name.
            if (other.tag == "Player") {
                // The check uses the value before subtracting. At 5 energy a hit leaves -5, and at
                // 0 or below energy is set to 0.
                if (!(INICIO.ENERGIA > 0)) {
                    INICIO.ENERGIA = 0;
                } else {
                    INICIO.ENERGIA -= 10;
                }
                Object.Instantiate(Blood, this.gameObject.transform.position, rot);
                Object.Destroy(this.gameObject);
            }
        }
    }

    public virtual void Main()
    {
    }
}
