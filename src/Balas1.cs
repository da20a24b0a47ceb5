/*
 * Updates a GUIText every frame from INICIO ammo and light counters. The gameObject name chooses
 * the counter. "Balas1" to "Balas4" show reserve ammo and "Luz" shows light charge. The same names
 * with " (1)" appended show the loaded magazines PistolaCargador to PistolaCargador4. Any other
 * name leaves the text untouched.
 */
using System;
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

    public virtual void Update()
    {
        // The names must match exactly. Renaming a HUD object in the scene silently stops its
        // updates.
        if (gameObject.name == "Balas1") {
            GetComponent<GUIText>().text = INICIO.Balas1.ToString();
        }
        if (gameObject.name == "Balas2") {
            GetComponent<GUIText>().text = INICIO.Balas2.ToString();
        }
        if (gameObject.name == "Balas3") {
            GetComponent<GUIText>().text = INICIO.Balas3.ToString();
        }
        if (gameObject.name == "Balas4") {
            GetComponent<GUIText>().text = INICIO.Balas4.ToString();
        }
        if (gameObject.name == "Luz") {
            GetComponent<GUIText>().text = INICIO.Luz.ToString();
        }
        // The suffixed objects show magazine contents, not reserves.
        if (gameObject.name == "Balas1 (1)") {
            GetComponent<GUIText>().text = INICIO.PistolaCargador.ToString();
        }
        if (gameObject.name == "Balas2 (1)") {
            GetComponent<GUIText>().text = INICIO.PistolaCargador2.ToString();
        }
        if (gameObject.name == "Balas3 (1)") {
            GetComponent<GUIText>().text = INICIO.PistolaCargador3.ToString();
        }
        if (gameObject.name == "Balas4 (1)") {
            GetComponent<GUIText>().text = INICIO.PistolaCargador4.ToString();
        }
    }

    public virtual void Main()
    {
    }
}
