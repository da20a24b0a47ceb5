/*
 * Removes its own object on the first frame in which the global INICIO.AYUDA flag is false.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Ayuda : MonoBehaviour
{
    public Ayuda()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (!INICIO.AYUDA) {
            Object.Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
