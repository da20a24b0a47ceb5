using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class BarrasCarga : MonoBehaviour
{
    public Texture Barra;

    public float xxx;

    private Transform Person;

    public BarrasCarga()
    {
    }

    /// <summary>
    /// Rescales the inset from a 1134×638 layout to the current screen. A width of 567 becomes 960
    /// on a 1920-pixel-wide screen.
    /// </summary>
    public virtual void Start()
    {
        float num = (float) Screen.width * GetComponent<GUITexture>().pixelInset.width / 1134f;
        Rect pixelInset = GetComponent<GUITexture>().pixelInset;
        pixelInset.width = num;
        GetComponent<GUITexture>().pixelInset = pixelInset;
        float num2 = (float) Screen.height * GetComponent<GUITexture>().pixelInset.height / 638f;
        Rect pixelInset3 = GetComponent<GUITexture>().pixelInset;
        pixelInset3.height = num2;
        GetComponent<GUITexture>().pixelInset = pixelInset3;
        float num3 = (float) GetComponent<GUITexture>().pixelInset.x * Screen.width / 1134f;
        Rect pixelInset5 = GetComponent<GUITexture>().pixelInset;
        pixelInset5.x = num3;
        GetComponent<GUITexture>().pixelInset = pixelInset5;
        float num4 = (float) GetComponent<GUITexture>().pixelInset.y * Screen.height / 638f;
        Rect pixelInset7 = GetComponent<GUITexture>().pixelInset;
        pixelInset7.y = num4;
        GetComponent<GUITexture>().pixelInset = pixelInset7;
        // xxx keeps the full scaled width, and the bar then starts empty at width 0.
        xxx = (float) GetComponent<GUITexture>().pixelInset.width;
        int num5 = 0;
        Rect pixelInset9 = gameObject.GetComponent<GUITexture>().pixelInset;
        pixelInset9.width = (float) num5;
        gameObject.GetComponent<GUITexture>().pixelInset = pixelInset9;
    }

    public virtual void Update()
    {
        // Nothing is drawn until a load operation is set.
        if (INICIO.async == null) {
            return;
        }
        // A progress of 0.5 fills half of xxx.
        float num = INICIO.async.progress * xxx;
        Rect pixelInset = gameObject.GetComponent<GUITexture>().pixelInset;
        pixelInset.width = num;
        gameObject.GetComponent<GUITexture>().pixelInset = pixelInset;
        // The bar texture appears only from 5% progress.
        if (!(INICIO.async.progress < 0.05f)) {
            GetComponent<GUITexture>().texture = Barra;
        }
        // This runs once, because clearing async makes later frames return early.
        if (INICIO.async.isDone && !(INICIO.async.progress < 0.990000f)) {
            INICIO.async = null;
            float width2 = xxx;
            Rect pixelInset3 = gameObject.GetComponent<GUITexture>().pixelInset;
            pixelInset3.width = width2;
            gameObject.GetComponent<GUITexture>().pixelInset = pixelInset3;
            INICIO.CARGANDO = false;
            GetComponent<GUITexture>().texture = null;
            INICIO.MOV = false;
            // Restores the saved pose only when GUARDADO is set. "Player" must exist in the loaded
            // scene.
            if (INICIO.GUARDADO == true) {
                Person = GameObject.Find("Player").transform;
                float savedX = INICIO.XXX;
                Vector3 position = Person.transform.position;
                position.x = savedX;
                Person.transform.position = position;
                float yyy = INICIO.YYY;
                Vector3 position3 = Person.transform.position;
                position3.y = yyy;
                Person.transform.position = position3;
                float zzz = INICIO.ZZZ;
                Vector3 position5 = Person.transform.position;
                position5.z = zzz;
                Person.transform.position = position5;
                // Only the quaternion's y component is replaced, not an Euler angle. The other
                // components keep their current values.
                float rot = INICIO.ROT;
                Quaternion localRotation = Person.transform.localRotation;
                localRotation.y = rot;
                Person.transform.localRotation = localRotation;
            }
        }
    }

    public virtual void Main()
    {
    }
}
