/*
 * Drives a player bullet. It aims at the object named "Objetivo" and keeps pushing forward each
 * frame while its trigger capsule stretches. On contact it spawns ShotWall for scenery, or Blood
 * for tagged enemy parts.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Bala : MonoBehaviour
{
    public float Velocidad;

    public GameObject Objetivo;

    public GameObject ShotWall;

    public GameObject Blood;

    private Quaternion rot;

    public Bala()
    {
        rot = Quaternion.identity;
    }

    public virtual void Start()
    {
        // Assumes a scene object named "Objetivo" exists. The bullet faces it once and then keeps
        // that heading.
        Objetivo = GameObject.Find("Objetivo");
        gameObject.transform.LookAt(Objetivo.transform);
    }

    public virtual void Update()
    {
        // The force is applied every frame without Time.deltaTime, so push per second follows the
        // frame rate.
        GetComponent<Rigidbody>().AddForce(transform.forward * Velocidad * 100f);
        // Height grows 20 units per second while the center moves 10, half that. If the capsule
        // lies along z, its rear end stays fixed and its front end sweeps ahead.
        GetComponent<CapsuleCollider>().height = GetComponent<CapsuleCollider>().height + Time.deltaTime * 20f;
        Vector3 center = GetComponent<CapsuleCollider>().center;
        center.z = center.z + Time.deltaTime * 10f;
        GetComponent<CapsuleCollider>().center = center;
    }

    public virtual void OnTriggerStay(Collider other)
    {
        // Other bullets and CV objects, by name or tag, never stop or mark a bullet.
        if (other.name == "Bala(Clone)") {
            return;
        }
        if (other.name == "BalaENE(Clone)") {
            return;
        }
        if (other.name == "CV(Clone)") {
            return;
        }
        if (other.tag == "CV") {
            return;
        }
        // Player, Ladder and enemy parts are excluded here, so at most one of the two branches
        // below runs for a given contact.
        if (this.gameObject.name == "Bala(Clone)" && other.name != "CV(Clone)" && other.name != "Player" && other.tag != "Ladder" && other.tag != "Cabeza" && other.tag != "Cuerpo") {
            Object.Instantiate(ShotWall, this.gameObject.transform.position, rot);
            Object.Destroy(this.gameObject);
        }
        // Body reports the part hit to INICIO: 1 for body, 2 for head.
        if (this.gameObject.name == "Bala(Clone)" && (other.tag == "Cabeza" || other.tag == "Cuerpo")) {
            if (other.tag == "Cuerpo") {
                INICIO.Body = 1;
            }
            if (other.tag == "Cabeza") {
                INICIO.Body = 2;
            }
            Object.Instantiate(Blood, this.gameObject.transform.position, rot);
            Object.Destroy(this.gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
