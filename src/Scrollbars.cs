/*
 * Drives a horizontal slider drawn as a GUITexture. Start rescales its inset from a 1134 by 638
 * reference layout to the current screen. In Update, a touch that begins inside the inset plays
 * the click sound; a moving touch inside a fixed track area centers the texture on the finger and
 * writes the finger's offset along the track to INICIO.Sensity. An object named Save deletes
 * itself while the Death scene is loaded.
 */
using UnityEngine ;

[System.Serializable]
public class Scrollbars : MonoBehaviour
{


	private int Act = 0 ;
	
	private float XX = 0 ;
	private float YY = 0 ;

	
	private float x1 = 0 ;
	private float y1 = 0 ;
	
	private bool Pulsa ;
	
	void Start () {
	
	Rect inset;
	inset=GetComponent<GUITexture>().pixelInset;
	// Size scales by screen size over the reference; e.g. a 200-wide inset on a 2268-wide screen
	// becomes 400.
	inset.width=Screen.width*GetComponent<GUITexture>().pixelInset.width/1134;
	GetComponent<GUITexture>().pixelInset=inset;
	inset=GetComponent<GUITexture>().pixelInset;
	inset.height=Screen.height*GetComponent<GUITexture>().pixelInset.height/638;
	GetComponent<GUITexture>().pixelInset=inset;
	
	inset=GetComponent<GUITexture>().pixelInset;
	// Position scales the same way, so the control keeps its relative place at any resolution.
	inset.x=GetComponent<GUITexture>().pixelInset.x*Screen.width/1134;
	GetComponent<GUITexture>().pixelInset=inset;
	inset=GetComponent<GUITexture>().pixelInset;
	inset.y=GetComponent<GUITexture>().pixelInset.y*Screen.height/638;
	GetComponent<GUITexture>().pixelInset=inset;
	
	XX=GetComponent<GUITexture>().pixelInset.width;
	YY=GetComponent<GUITexture>().pixelInset.height;

	x1=GetComponent<GUITexture>().pixelInset.x;
	y1=GetComponent<GUITexture>().pixelInset.y;
	
	
	}
	
	void Update() {
	
	Vector2 punto ;  
	
	if(gameObject.name=="Save" && Application.loadedLevelName=="Death")
        Destroy (gameObject);
	
	if( Input.touchCount > 0 )
		{
		punto = Input.GetTouch(0).position;
		
		
		
		// A press only counts when the touch begins within the scaled inset; the sound is not
		// restarted while it is still playing.
		if( Input.GetTouch(0).phase == TouchPhase.Began) 
		{
			if(punto.x>=GetComponent<GUITexture>().pixelInset.x)
			{
			if(punto.x<=GetComponent<GUITexture>().pixelInset.xMax)
			{
			if(punto.y>=GetComponent<GUITexture>().pixelInset.y)
			{
			if(punto.y<=GetComponent<GUITexture>().pixelInset.yMax)
			{
			Pulsa=true;
			if(!GetComponent<AudioSource>().isPlaying)
			GetComponent<AudioSource>().Play();
			}
			}
			}
			}
		}	
		
		
		
		// These bounds use integer arithmetic, so they truncate; on a 1134 by 638 screen the track
		// spans x 390 to 680 and y 250 to 380.
		if(Input.GetTouch(0).phase == TouchPhase.Moved&&punto.x>=(Screen.width*390/1134)&&punto.x<=(Screen.width*680/1134)&&punto.y>=(Screen.height*250/638)&&punto.y<=(Screen.height*380/638))	
		{
		
		Rect inset=GetComponent<GUITexture>().pixelInset;
		inset.x=punto.x-(GetComponent<GUITexture>().pixelInset.width/2);
		GetComponent<GUITexture>().pixelInset=inset;
		
		// The value runs from 0 to about 290 at the reference size; e.g. a finger at x 500 gives
		// 110.
		INICIO.Sensity=punto.x-(Screen.width*390/1134)	;
		}}
		
	
	} 
	
	 
}
