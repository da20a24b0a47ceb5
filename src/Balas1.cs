using System;
using Boo.Lang.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Balas1 : MonoBehaviour
{
    public Balas1()
    {
    }

    public virtual void Start()
    {
    }

    /// <summary>
    /// One script serves every counter label, and the object's name picks the value. A name outside
    /// this list keeps its text unchanged.
    /// </summary>
    public virtual void Update()
    {
        if (gameObject.name == "Balas1") {
            // Adding an empty string turns the int into text.
            GetComponent<GUIText>().text = RuntimeServices.op_Addition(INICIO.Balas1, string.Empty);
        }
        if (gameObject.name == "Balas2") {
            GetComponent<GUIText>().text = RuntimeServices.op_Addition(INICIO.Balas2, string.Empty);
        }
        if (gameObject.name == "Balas3") {
            GetComponent<GUIText>().text = RuntimeServices.op_Addition(INICIO.Balas3, string.Empty);
        }
        if (gameObject.name == "Balas4") {
            GetComponent<GUIText>().text = RuntimeServices.op_Addition(INICIO.Balas4, string.Empty);
        }
        // "Luz" shows the battery charge.
        if (gameObject.name == "Luz") {
            GetComponent<GUIText>().text = RuntimeServices.op_Addition(INICIO.Luz, string.Empty);
        }
        // Names ending in " (1)" show the magazine count, and plain names show the reserve.
        if (gameObject.name == "Balas1 (1)") {
            GetComponent<GUIText>().text = RuntimeServices.op_Addition(INICIO.PistolaCargador, string.Empty);
        }
        if (gameObject.name == "Balas2 (1)") {
            GetComponent<GUIText>().text = RuntimeServices.op_Addition(INICIO.PistolaCargador2, string.Empty);
        }
        if (gameObject.name == "Balas3 (1)") {
            GetComponent<GUIText>().text = RuntimeServices.op_Addition(INICIO.PistolaCargador3, string.Empty);
        }
        if (gameObject.name == "Balas4 (1)") {
            GetComponent<GUIText>().text = RuntimeServices.op_Addition(INICIO.PistolaCargador4, string.Empty);
        }
    }

    public virtual void Main()
    {
    }
}
