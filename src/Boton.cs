/*
 * Turns a GUITexture into a touch button whose action depends on the GameObject's name. Start
 * scales the inset from a 1134×638 layout to the current screen and caches the scaled rect. Update
 * hit-tests the first touch against the inset, dims and shrinks the button on a press, and
 * restores it afterwards. Botones then acts by name, setting static flags on INICIO and screen,
 * pausing through Time.timeScale and loading scenes; the 0.1 s waits before most flag changes give
 * those readers a frame or more to react.
 */
using UnityEngine;
using System.Collections;

public class Boton : MonoBehaviour {
	
	/// <summary>
	/// Set when a touch begins inside the inset; the else branch in Update clears it on any frame
	/// without exactly one touch and a press.
	/// </summary>
	bool Pulsa;
	int Act;
	
	/// <summary>
	/// XX, YY, x1 and y1 hold the scaled rect from Start; Pulsado and both release paths restore to
	/// them, so Start must run before any touch is handled.
	/// </summary>
	float XX;
	float YY;
	float x1;
	float y1;


	/// <summary>
	/// Deactivated by the FN buttons before the resolution change and the Menu load, so those
	/// buttons need it assigned.
	/// </summary>
	public GameObject came;

	// Use this for initialization
	public void Start () {  // ajuste para cualquier resolucion en mobile funciona solo hay que ajustar la posicion los botones 
		
		Rect inset = GetComponent<GUITexture>().pixelInset;
		// Example: an inset 100 wide on a 2268-pixel-wide screen becomes 100*2268/1134 = 200; x
		// and y use the same ratios, so position and size scale together.
		inset.width = (Screen.width * inset.width)/1134;
		inset.height = (Screen.height * inset.height)/638;
		
		inset.x = (inset.x * Screen.width) / 1134;
		inset.y = (inset.y * Screen.height)/ 638;
		GetComponent<GUITexture>().pixelInset = inset;

		XX = GetComponent<GUITexture>().pixelInset.width;
		YY = GetComponent<GUITexture>().pixelInset.height;
		x1 = GetComponent<GUITexture>().pixelInset.x;
		y1 = GetComponent<GUITexture>().pixelInset.y;
	}
	
	// Update is called once per frame
	public void Update () {  // fin de ajuste


			// Checked every frame, so the Save button stays moved out of view for the whole Death
			// scene.
			if(gameObject.name == "Save" && Application.loadedLevelName == "Death"){  //ocultar boton guardar - solo puede volver para cargar
				Vector3 h = gameObject.transform.position;
				h.y = 9000;
				gameObject.transform.position = h;
			}

		// Only touch 0 is tested, and only in its Began phase, so a held finger registers once.
		if(Input.touchCount > 0 )
			if (Input.GetTouch(0).phase == TouchPhase.Began){
			Vector2 punto = Input.GetTouch(0).position;
				// The inset sits at the transform's viewport position, so a button moved away (Save
				// on Death) takes no tap where it stood.
				punto.x = punto.x - gameObject.transform.position.x * Screen.width;
				punto.y = punto.y - gameObject.transform.position.y * Screen.height;
				// ajuste de los anchos y alto del objeto cuando se pulsa 
			if(punto.x >= GetComponent<GUITexture>().pixelInset.x)
				if(punto.x <= GetComponent<GUITexture>().pixelInset.xMax)  
					if(punto.y >= GetComponent<GUITexture>().pixelInset.y)
						if(punto.y <= GetComponent<GUITexture>().pixelInset.yMax){
							
							Pulsa = true;
							// The sound starts only if it is not already playing, so quick
							// repeated taps do not restart it.
							if (!GetComponent<AudioSource>().isPlaying ) GetComponent<AudioSource>().Play ();
							// Pulsado first resets the inset to the cached rect, so the shrink
							// below always starts from full size and never compounds.
							Pulsado();

							// Example: a 200×80 inset at (10,20) becomes 175×68 at (22,26), which
							// is smaller and nearly centred on the old one.
							Rect pressed = GetComponent<GUITexture>().pixelInset;
							pressed.height = pressed.height - 12;
							pressed.width = pressed.width - 25;
							pressed.x = pressed.x + 12;
							pressed.y = pressed.y + 6;
							GetComponent<GUITexture>().pixelInset = pressed;
				}
		}
			// fin de ajuste
		
		// botones en pulsa o no 
		if(Input.touchCount == 1 && Pulsa == true){
 			
			if(Input.GetTouch(0).phase == TouchPhase.Began){
				StartCoroutine(Botones());
			}
		
		// Releasing restores the size, but the alpha stays at 0.25 until a frame with no single
		// pressed touch reaches the else branch.
		if(Input.GetTouch(0).phase == TouchPhase.Ended){
				Rect restored = GetComponent<GUITexture>().pixelInset;
				restored.width = XX;
				restored.height = YY;
				restored.x = x1;
				restored.y = y1;
				GetComponent<GUITexture>().pixelInset = restored;
				}}
		else
		{
			// On any frame with zero or several touches, or with no press, the full alpha and size
			// come back and Pulsa clears; a second finger therefore releases a held button.
			Color tint = GetComponent<GUITexture>().color;
			tint.a = 1;
			GetComponent<GUITexture>().color = tint;
			Pulsa = false;

			Rect restored = GetComponent<GUITexture>().pixelInset;
			restored.width = XX;
			restored.height = YY;
			restored.x = x1;
			restored.y = y1;
			GetComponent<GUITexture>().pixelInset = restored;
		}
	}

	public void Pulsado () {
		
		Rect inset = GetComponent<GUITexture>().pixelInset;
		inset.x = x1;
		inset.y = y1;
		
		inset.width = XX;
		inset.height = YY;
		GetComponent<GUITexture>().pixelInset = inset;
		
		Color tint = GetComponent<GUITexture>().color;
		tint.a = 0.25f;
		GetComponent<GUITexture>().color = tint;
	}

	/// <summary>
	/// The name tests run in order and are not exclusive: the FN cases end with yield break, but
	/// later blocks are guarded only by flags, so "NO" and "YES" act according to which dialog flag
	/// is set.
	/// </summary>
	public IEnumerator Botones (){
		if(gameObject.name == "FN")
			INICIO.Confi = true;
		//salir y borrar save
		if(gameObject.name == "FN (1)"){
			// Example of the resolution step: btn 0 gives 1134×638, btn 1 gives 567×319, and btn 2
			// gives 378×212 after integer division.
			screen.toc = true;
			INICIO.Cargar = true;
			yield return new WaitForSeconds(0.1f);
			screen.btn = 0;
			INICIO.Salvar = true;
			yield return new WaitForSeconds(0.2F);
			came.SetActive (false);
			Screen.SetResolution(1134/(1 + screen.btn),638/(1 + screen.btn),true);
			yield return new WaitForSeconds(0.2F);
			screen.toc = false;
			Application.LoadLevel("Menu");
			yield break;
		}

		if(gameObject.name == "FN (2)"){
			screen.toc = true;
			INICIO.Cargar = true;
			yield return new WaitForSeconds(0.1f);
			screen.btn = 1;
			INICIO.Salvar = true;
			yield return new WaitForSeconds(0.2F);	
			came.SetActive (false);
			Screen.SetResolution(1134/(1 + screen.btn),638/(1 + screen.btn),true);
			yield return new WaitForSeconds(0.2F);		
			screen.toc = false;
			Application.LoadLevel("Menu");
			yield break;
		}

		if(gameObject.name == "FN (3)"){
			screen.toc = true;
			INICIO.Cargar = true;
			yield return new WaitForSeconds(0.1f);
			screen.btn = 2;
			INICIO.Salvar = true;
			yield return new WaitForSeconds(0.2F);
			came.SetActive (false);
			Screen.SetResolution(1134/(1 + screen.btn),638/(1 + screen.btn),true);
			yield return new WaitForSeconds(0.2F);
			screen.toc = false;
			Application.LoadLevel("Menu");
			yield break;
		}

		if(gameObject.name == "OK")
			INICIO.Confi = false;


		// While Confi is set, only the FN and OK cases above can act.
		if(INICIO.Confi == true)
			yield break;
		
		
		// boton salir
		if(gameObject.name == "Exit")
			if(INICIO.CARGANDO == false)
				Application.Quit();
		// boton recomienzo
		if(gameObject.name == "Death")
			if(INICIO.CARGANDO == false)
				if (Conexion.NETs == true) 
					StartCoroutine(death());
		// boton guardar
		if (gameObject.name == "Save")
			if (INICIO.CARGANDO == false)
				if (INICIO.Configu == false) {
					yield return new WaitForSeconds(0.1f);
					INICIO.SALVAR = true;
					Time.timeScale = 0;
				}
		// boton configuracion
		if (gameObject.name == "Config")
			if (INICIO.CARGANDO == false)
				if (INICIO.Configu == false) {
					yield return new WaitForSeconds(0.1f);
					INICIO.Configu = true;
					Time.timeScale = 0;
				}
		// boton volver
		if (gameObject.name == "ExitGame")
			if (INICIO.CARGANDO == false)
				if (INICIO.Configu == false) {
					yield return new WaitForSeconds(0.1f);
					INICIO.VOLVER = true;
					Time.timeScale = 0;
				}
		//configuracciones
		if(INICIO.Configu == true) {
			if(gameObject.name == "NO")
				if(INICIO.CARGANDO == false){
					// The time scale is restored before waiting, because WaitForSeconds counts
					// scaled time and would not finish while timeScale is 0.
					Time.timeScale = 1;
					yield return new WaitForSeconds(0.1f);
					INICIO.Configu = false;
			}}
		
		// salir del juego
		if (INICIO.VOLVER == true) {
			if(gameObject.name == "YES")
				if(INICIO.CARGANDO == false){
					Time.timeScale = 1;
					yield return new WaitForSeconds(0.1f);
					INICIO.VOLVER = false;
			}
			
			// Under VOLVER, "NO" starts ExitGame back to Menu, while "YES" only clears the flag.
			if(gameObject.name == "NO")
				if(INICIO.CARGANDO == false){
					Time.timeScale = 1;
					StartCoroutine(ExitGame());
			}

		}

		// salvar
		if(INICIO.SALVAR == true){
			if(gameObject.name == "YES")
				if(INICIO.CARGANDO == false){
					Time.timeScale = 1;
					yield return new WaitForSeconds(0.1f);
					// GUARDADO and Salvar are set together; closing with "NO" clears only SALVAR.
					INICIO.GUARDADO = true;
					INICIO.SALVAR = false;
					INICIO.Salvar = true;
				}
			if(gameObject.name == "NO")
				if(INICIO.CARGANDO == false){
					Time.timeScale = 1;
					INICIO.SALVAR = false;
			}
		}


		// para jugar	primera parte
		if(gameObject.name == "Start")
			if(INICIO.CARGANDO == false)
				if (Conexion.NETs == true) {
					reset();
					StartCoroutine (Carga ());
			}

		// seguir jugando
		if(gameObject.name == "Continue")
			if(INICIO.CARGANDO == false)
				if (Conexion.NETs == true) 
					StartCoroutine (Continuar());

		// entrar a facebook
		if(gameObject.name == "Face")
			Application.OpenURL("https://www.facebook.com/examplestudio/");

		// ir a la pagina web
		if(gameObject.name == "Web")
			Application.OpenURL("http://www.examplestudio.example/");
		}
	
	
	
	// final del boton pulsar y recorrido 




	public IEnumerator death (){
		
		// death, Carga and ExitGame follow the same steps: a short wait, clearing VOLVER, then
		// setting CARGANDO, which blocks the buttons that check it, and storing the async load in
		// INICIO.async.
		yield return new WaitForSeconds(0.1f);
		INICIO.VOLVER = false;
		reset();
		INICIO.CARGANDO = true;
		INICIO.async = Application.LoadLevelAsync("Death");
	}
	
	// cargando de los primeros niveles 
	public IEnumerator Carga(){
		
		yield return new WaitForSeconds(0.1f);
		INICIO.VOLVER = false;
		reset();
		INICIO.CARGANDO = true;
		INICIO.async = Application.LoadLevelAsync("0");
	}
	// saliendo del juego 
	public IEnumerator ExitGame(){
		
		yield return new WaitForSeconds(0.1f);
		INICIO.VOLVER = false;
		INICIO.CARGANDO = true;
		INICIO.ESTADO = 0;
		INICIO.async = Application.LoadLevelAsync("Menu");
	}

	/// <summary>
	/// No scene is loaded here; the code only sets Cargar and CARGANDO.
	/// </summary>
	public IEnumerator Continuar(){
		yield return new WaitForSeconds(0.1f);
		INICIO.VOLVER = false;
		INICIO.SALVAR = false;
		INICIO.CARGANDO = true;
		INICIO.Cargar = true;
	}

	/// <summary>
	/// Restores the INICIO statics to new-game values; both loops clear indices 0 through 198.
	/// </summary>
	public void reset () {
		
		INICIO.Balas1 = 0;
		INICIO.ROT = 0;
		INICIO.Balas2 = 0;
		INICIO.Balas3 = 0;
		INICIO.Balas4 = 0;
		INICIO.PistolaOn = false;
		INICIO.EscopetaOn = false;
		INICIO.AsaltoOn = false;
		INICIO.FrancoOn = false;
		INICIO.Linterna = false;
		INICIO.ENERGIA = 100;
		INICIO.ARMA = 0;
		INICIO.Luz = 0;
		INICIO.ESTADO = 0;
		INICIO.XXX = -33.08f;
		INICIO.YYY = 0;
		INICIO.ZZZ = 23;
		INICIO.ESTADO = 0;
		INICIO.MISION = -3;

		for (int a = 0; a < 199; a++)
			INICIO.INTER[a] = 0;

		for (int b = 0; b < 199; b++)
			INICIO.OBJETOS[b] = 0;
	}


}
