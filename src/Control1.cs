/*
 * Each frame, unless INICIO.ESTADO is 5, copies the object's position into INICIO, sets the
 * capsule height from INICIO.Bajo and turns two touch sticks into movement and look. The left
 * stick moves Player in its local frame, and the right stick turns Player around world Y and tilts
 * CAM. Walk, Speed, INICIO.MOV and INICIO.CamMove are left as static flags for other code to read.
 */
using UnityEngine;

[System.Serializable]
public class Control1 : MonoBehaviour
{
    private bool canJump = true;
    public TouchController ctrl;

    public GameObject Player;
    public GameObject CAM;
    private Quaternion rot = Quaternion.identity;

    public float speed = 6.0f;
    public float jumpSpeed = 8.0f;
    public float gravity = 5.0f;
    public Animator ANIX;

    [System.NonSerialized] public static GameObject COLISION;
    [System.NonSerialized] public static bool Walk;
    [System.NonSerialized] public static float Speed;
    [System.NonSerialized] public static int StickSTICK = 0;
    [System.NonSerialized] public static bool INs = true;
    [System.NonSerialized] public static int StickAIM = 1;

    private Vector3 moveDirection = Vector3.zero;
    public bool SUELO;

    void Update()
    {
        // In state 5 nothing below runs, so the flags and collider keep their last values.
        if (INICIO.ESTADO == 5)
            return;

        FirstPersonControl.Salto = canJump;

        INICIO.XXX = gameObject.transform.position.x;
        INICIO.YYY = gameObject.transform.position.y;
        INICIO.ZZZ = gameObject.transform.position.z;

        if (INICIO.Bajo == false)
            gameObject.GetComponent<CapsuleCollider>().height = 2f;
        if (INICIO.Bajo == true)
            gameObject.GetComponent<CapsuleCollider>().height = 0f;

        if (ctrl != null)
        {
            TouchStick L = ctrl.GetStick(StickSTICK);
            TouchStick R = ctrl.GetStick(StickAIM);
            // These are cleared every frame, so they stay true only while the left stick is
            // pressed.
            Walk = false;
            INICIO.MOV = false;

            if (L.Pressed())
            {
                Vector2 vec = L.GetVec();

                Player.transform.Translate(vec.x * Time.deltaTime * speed, 0.0f, vec.y * Time.deltaTime * speed);
                Walk = true;
                // Only the forward axis counts: a full forward push (y = 1) gives 0.2.
                Speed = vec.y * 0.2f;
                INICIO.MOV = true;
            }

            if (R.Pressed())
            {
                Vector2 vec = R.GetVec();

                // With Sensity 10, a full push (x = 1) turns Player 12 degrees per second.
                Player.transform.Rotate((new Vector3(0, vec.x * 12 * INICIO.Sensity / 10, 0)) * Time.deltaTime, Space.World);
                CAM.transform.Rotate((new Vector3(vec.y * -3 * INICIO.Sensity / 10, 0, 0)) * Time.deltaTime);
                INICIO.CamMove = true;
            }
            else
            {
                INICIO.CamMove = false;
            }
        }
    }
}
