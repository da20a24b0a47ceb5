/*
 * Fades the attached Light from intensity 1 down to 0, then destroys the object.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class BajaLuz : MonoBehaviour
{
    public float v;

    public BajaLuz()
    {
        // Starting intensity. It drops by 0.03 each frame, so the light lasts about 34 frames
        // whatever the frame rate.
        v = 1;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        v -= 0.030000f;
        gameObject.GetComponent<Light>().intensity = v;
        if (!(v > 0f)) {
            Object.Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
