/*
 * Pressing Q toggles slow motion. While it is on, every frame sets each AudioSource's pitch and
 * Time.timeScale to slowTimeTo and shortens the physics step; when it is off, pitch, time scale
 * and step return to 1, 1 and 0.02.
 */
using UnityEngine;

[System.Serializable]
public class SlowMotionEffect : MonoBehaviour{
	public bool slowMotion = false;
	public GUISkin guiSkin;
	public float slowTimeTo=0.5f;
	[HideInInspector]
	public AudioSource[] audios;
	
	void Start (){
	
	}
	
	
	void Update () {
	
	// Below a 0.01 time scale, such as a paused game, nothing toggles or is restored.
	if(Time.timeScale>=0.01f)
	{
	if (Input.GetKeyDown(KeyCode.Q))   
		slowMotion =!slowMotion;
	   
		if(slowMotion)
		   {
		  // Sources are searched again each frame, so ones created later are also slowed.
		  audios=FindObjectsOfType<AudioSource>();
			for (var x = 0; x < audios.Length; x++) {
			audios[x].pitch=slowTimeTo;
			}
			
				Time.timeScale = slowTimeTo;
				Time.fixedDeltaTime = 0.005f;
		   }
		
	else if(!slowMotion && Time.deltaTime!=1)
	
		  
		   {
		   
		   audios=FindObjectsOfType<AudioSource>();
			for (var z = 0; z < audios.Length; z++) {
			audios[z].pitch=1;
			}
				Time.timeScale = 1;
				Time.fixedDeltaTime = 0.02f;
				
							   
		   }
	}

		
	}

	void OnGUI() {
		GUI.skin=guiSkin;
		Color color=GUI.color;
		color.a=0.8f;
		GUI.color=color;
	   // Draws the state in a 200 by 30 box near the top right corner.
	   GUI.Box (new Rect (Screen.width-205,60,200,30), "Slow Mo: " + slowMotion);   
	}
}
