/*
 * Draws a loading bar from INICIO.async.progress. Start scales the texture rectangle from a
 * 1134×638 reference layout to the current screen and stores the full width. Update then sets the
 * width to progress times that width. On completion it clears the loading flags. For a saved game
 * it also moves the player to the stored position.
 */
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

    public virtual void Start()
    {
        Rect pixelInset = GetComponent<GUITexture>().pixelInset;
        // Example: width 200 on a 1920-wide screen gives 200·1920/1134 ≈ 338.6. The y values scale
        // the same way by height over 638.
        pixelInset.width = Screen.width * pixelInset.width / 1134f;
        pixelInset.height = Screen.height * pixelInset.height / 638f;
        pixelInset.x = pixelInset.x * Screen.width / 1134f;
        pixelInset.y = pixelInset.y * Screen.height / 638f;
        GetComponent<GUITexture>().pixelInset = pixelInset;
        // xxx keeps the scaled full width before the bar is emptied, so progress 0.5 gives a bar
        // half of xxx wide.
        xxx = GetComponent<GUITexture>().pixelInset.width;
        pixelInset = gameObject.GetComponent<GUITexture>().pixelInset;
        pixelInset.width = 0;
        gameObject.GetComponent<GUITexture>().pixelInset = pixelInset;
    }

    public virtual void Update()
    {
        // Nothing is drawn between loads, when async is null.
        if (INICIO.async == null) {
            return;
        }
        Rect pixelInset = gameObject.GetComponent<GUITexture>().pixelInset;
        pixelInset.width = INICIO.async.progress * xxx;
        gameObject.GetComponent<GUITexture>().pixelInset = pixelInset;
        // The bar texture is only assigned once progress reaches 0.05. Below that, the width
        // changes but the texture set in the scene stays.
        if (!(INICIO.async.progress < 0.05f)) {
            GetComponent<GUITexture>().texture = Barra;
        }
        // Loading ends only when the operation is done and progress is at least 0.99. Clearing
        // async makes this block run just once per load.
        if (INICIO.async.isDone && !(INICIO.async.progress < 0.990000f)) {
            INICIO.async = null;
            pixelInset = gameObject.GetComponent<GUITexture>().pixelInset;
            pixelInset.width = xxx;
            gameObject.GetComponent<GUITexture>().pixelInset = pixelInset;
            INICIO.CARGANDO = false;
            GetComponent<GUITexture>().texture = null;
            INICIO.MOV = false;
            if (INICIO.GUARDADO == true) {
                Person = GameObject.Find("Player").transform;
                // Restores the saved position from INICIO.XXX, YYY and ZZZ.
                Vector3 position = Person.transform.position;
                position.x = INICIO.XXX;
                position.y = INICIO.YYY;
                position.z = INICIO.ZZZ;
                Person.transform.position = position;
                Quaternion localRotation = Person.transform.localRotation;
                // ROT is written straight into the quaternion's y component, not as an angle.
                localRotation.y = INICIO.ROT;
                Person.transform.localRotation = localRotation;
            }
        }
    }

    public virtual void Main()
    {
    }
}
