/*
 * Creates a save folder under the persistent data path if it is absent, and sets INICIO.Salvar
 * when it does; otherwise it reads INICIO.GUARDADO from a file in that folder. Update shows
 * continues only while that flag is true.
 */
using UnityEngine;
using System.IO;

public class CargaINI : MonoBehaviour {
	string Ruta;
	public GameObject continues;
	bool cargado;
	
	void Start(){
		
		
		Ruta = Path.Combine(Application.persistentDataPath, 
	                     "sth/");
		Load ();
		}
	
	void Update () {	
		
		
		
		if ( INICIO.GUARDADO == false ){ continues.SetActive(false); }
		else { continues.SetActive(true);}
		
		}
	
	 public void Load(){
		if( cargado == true || INICIO.GUARDADO == true ){ return; }
		if (!Directory.Exists(Ruta) ){
			Directory.CreateDirectory (Ruta);
			INICIO.Salvar = true;
			}
			 else {
				string[] palabra =  File.ReadAllLines ( Ruta+ "sth.txt");
				// The file needs at least 24 lines, and the line at index 23 must parse as true or
				// false, or bool.Parse throws.
				INICIO.GUARDADO = bool.Parse (palabra[23]);
					}
		            
	}
	
}
