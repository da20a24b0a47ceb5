/*
 * Holds shared game state in static fields that other components read and write, and applies it to
 * the scene each frame. It shows the objects for weapon ARMA, the unlocked weapon buttons and the
 * menus, and moves the camera while Bajo is set. It also clamps ammo, Luz and ENERGIA and slowly
 * refills ENERGIA. The lux coroutine drains Luz while Linterna is on.
 */
using UnityEngine;
using System.Collections;

public class INICIO : MonoBehaviour {
	
	public static AsyncOperation async;	
	public static float ENERGIA = 100;
	public GameObject Linternas;	
	public GameObject PistolaB;	
	public GameObject EscopetaB;	
	public GameObject AsaltoB;	
	public GameObject FrancoB;	
	public GameObject Mira1;
	public GameObject Mira2;
	
	public GameObject Bajos;
	public GameObject BajoA;
	
	
	public GameObject Volver;
	public GameObject Config;
	public GameObject SAVE;
	
	public GameObject CamBASIC;
	public GameObject CamBASIC2;
	
	public static int Balas1;
	public static int Balas2;
	public static int Balas3;
	public static int Balas4;
	
	public GameObject ObjetivoFranco;
	public static float ROT;
	public static string ESCENA;
	public static bool SALVAR;
	public static bool VOLVER;
	public static bool Confi;
	
	
	public static float Sensity = 140;
	public static bool AYUDA = true;
	public static bool TELETRANSPORTE;
	public static bool CARGANDO;
	public static bool CARGADO;
	public static bool PistolaOn;
	public static bool EscopetaOn;
	public static bool AsaltoOn;
	public static bool FrancoOn;
	public static bool Linterna;
	public static bool Configu;
	public static bool Bajo;
	public static bool NOSUBE;
	public static bool CanJump;
	public static bool Jump;
	public static bool CamMove;
	/// <summary>
	/// Destino reads Destinos and TELETRANSPORTE to pick which target receives Player, then clears
	/// both.
	/// </summary>
	public static int  Destinos;
	public static int MISION = -3;
	public static int PistolaCargador;
	public static int PistolaCargador2;
	public static int PistolaCargador3;
	public static int PistolaCargador4;
	public static int Luz;
	public static float XXX;
	public static float YYY;
	public static float ZZZ;
	/// <summary>
	/// ControlPistol reads ESTADO 0, 1 and 2 to choose its animation and sets IDLE to 1 while one
	/// plays. ESTADO 5 is set here when ENERGIA runs out.
	/// </summary>
	public static int ESTADO;
	public static int IDLE;
	private Animator Anix;
	public static bool VISION;
	public static bool USACoord;

	/// <summary>
	/// Indexed by scene object IDs, valid from 0 to 288. LCD writes 1 into INTER and Gate animates
	/// from it, while Cura marks OBJETOS with 1 once picked up.
	/// </summary>
	public static int[] INTER = new int [289];
	public static int[] OBJETOS = new int [289];

	public static bool PuedePulsa;
	public static bool GUARDADO;
	public static bool PULSA;
	public static bool Shot;
	public static bool RELOAD;
	public static bool MOV;
	public static bool GastandoLuz;
	public static int ARMA;
	public static bool Salvar;
	public static bool Cargar;
	public static int Body;


public GameObject Pistola;
public GameObject Escopeta;
public GameObject Rifle;
public GameObject Franco;
public GameObject ShotBTN;




	
	void Start(){
		
	}
	
	
	
	
	
	void Update () {
	// Started every frame. The GastandoLuz flag inside lux lets only one drain cycle run at a time.
	StartCoroutine(lux());
	ESCENA = Application.loadedLevelName;
		
	// ESTADO 5 is set further down when ENERGIA reaches 0. Because that runs after this check,
	// ARMA becomes 0 on the following frame.
	if (ESTADO == 5){ARMA = 0;}
	if (CARGANDO == true) {CamBASIC2.SetActive(false);}
	else { CamBASIC2.SetActive(true);	}
		
	if (Balas1 >= 999){Balas1 = 999;}
	if (Balas2 >= 999){Balas2 = 999;}
	if (Balas3 >= 999){Balas3 = 999;}
	if (Balas4 >= 999){Balas4 = 999;}
		
	if (RELOAD == false){ShotBTN.SetActive(true);}
	else {ShotBTN.SetActive(false);}
		

	// ARMA values 0 to 4 each set the visible weapon, Mira1 or Mira2, and the field of view. ARMA
	// 4 alone shows ObjetivoFranco and narrows the view to 12. Other values leave everything as
	// last set.
	if (ARMA == 0){Mira1.SetActive(false);Mira2.SetActive(false);Pistola.SetActive(false);
	Escopeta.SetActive(false);
	Rifle.SetActive(false);
	Franco.SetActive(false);
	ObjetivoFranco.SetActive(false);
	CamBASIC.GetComponent<Camera>().fieldOfView = 60;}

	if (ARMA == 1){Mira1.SetActive(true);Mira2.SetActive(false);Pistola.SetActive(true);
	Escopeta.SetActive(false);
	Rifle.SetActive(false);
	Franco.SetActive(false);
	ObjetivoFranco.SetActive(false);
	CamBASIC.GetComponent<Camera>().fieldOfView = 60;}
	
	if (ARMA == 2){Mira1.SetActive(false);Mira2.SetActive(true);Pistola.SetActive(false); 
	Escopeta.SetActive(true);
	Rifle.SetActive(false);
	Franco.SetActive(false);
	ObjetivoFranco.SetActive(false);
	CamBASIC.GetComponent<Camera>().fieldOfView = 60;}
	
	if (ARMA == 3){Mira1.SetActive(true);Mira2.SetActive(false);Pistola.SetActive(false);
	Escopeta.SetActive(false);
	Rifle.SetActive(true);
	Franco.SetActive(false);
	ObjetivoFranco.SetActive(false);
	CamBASIC.GetComponent<Camera>().fieldOfView = 60;}
	
	if (ARMA == 4){Mira1.SetActive(false);Mira2.SetActive(false);Pistola.SetActive(false);
	Escopeta.SetActive(false);
	Rifle.SetActive(false);
	Franco.SetActive(true);
	ObjetivoFranco.SetActive(true);
	CamBASIC.GetComponent<Camera>().fieldOfView = 12;}
	
	
	if (PistolaOn == false){PistolaB.SetActive(false);}
	else {PistolaB.SetActive(true);}
	if (EscopetaOn == false){EscopetaB.SetActive(false);}
	else {EscopetaB.SetActive(true);}
	if (AsaltoOn == false){AsaltoB.SetActive(false);}
	else {AsaltoB.SetActive(true);}
	if (FrancoOn == false){FrancoB.SetActive(false);}
	else {FrancoB.SetActive(true);}
	if (Linterna == false){Linternas.SetActive(false);}
	else {Linternas.SetActive(true);}
		
	if (VOLVER == false){Volver.SetActive(false);}
	else {Volver.SetActive(true);}
		
	if (SALVAR == false){SAVE.SetActive(false);}
	else {SAVE.SetActive(true);}
		
	if (Configu == false){Config.SetActive(false);}
	else {Config.SetActive(true);}
		
	// Bajo swaps Bajos with BajoA and, further down, sets the camera's local height to -0.5
	// instead of 0.
	if (Bajo	== false){
	Bajos.SetActive(false); 
	BajoA.SetActive(true);
		}
	else { Bajos.SetActive(true);
		BajoA.SetActive(false);}
	
	
	
	if ( Balas1 <= 0 ){Balas1 = 0;}
	if ( Balas2 <= 0 ){Balas2 = 0;}
	if ( Balas3 <= 0 ){Balas3 = 0;}
	if ( Balas4 <= 0 ){Balas4 = 0;}
	
	
	if (Bajo == false){
	Vector3 v3 = CamBASIC.transform.localPosition;
    v3.y = 0;
    CamBASIC.transform.localPosition = v3;
	
		
		}
		
	if (Bajo == true){
	Vector3 v3 = CamBASIC.transform.localPosition;
    v3.y = -0.5F;
    CamBASIC.transform.localPosition = v3;
	
		
		}

	
	
	///Bloquente a cien ///
	if (Luz >= 100 ) {Luz = 100;}
	if (ENERGIA >= 100){
		ENERGIA = 100;
		}
		// At or below 0, ENERGIA is set to 0 and ESTADO to 5. The next block still adds 0.05 in
		// the same frame, since 0 is within its range.
		if (ENERGIA <= 0 ) {
			ENERGIA = 0; 
			ESTADO = 5;}
		
		// The refill happens per frame, so its speed follows frame rate: at 60 frames a second,
		// ENERGIA gains 3 per second.
		if ( ENERGIA >= 0 && ENERGIA < 100 ){
			ENERGIA += 0.05F;
			}
		}
		
	/// <summary>
	/// While Linterna is on, each cycle takes 1 from Luz and holds GastandoLuz for 3 seconds, so a
	/// full Luz of 100 lasts about 300 seconds. Reaching 0 turns Linterna off, which stops the
	/// drain.
	/// </summary>
	public IEnumerator lux() {
		if (GastandoLuz == false && Linterna == true ){
		GastandoLuz = true;
		if ( Luz > 0 ){ Luz -= 1;}
		if ( Luz <= 0 ){ Luz = 0; Linterna = false;}
			
		yield return new WaitForSeconds(3);
		
		GastandoLuz = false;
			}
		}
}
