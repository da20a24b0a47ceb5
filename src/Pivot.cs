/*
 * Sets the player Animator's speed and state, and picks footstep sounds, from shared INICIO and
 * FirstPersonControl state. State 5 overrides everything else. Otherwise later checks override
 * earlier ones.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Pivot : MonoBehaviour 
{
	
	public AudioClip Pisadas1;
	public AudioClip Pisadas2;
	public AudioClip Pisadas3;
	public AudioClip PisadasBajo;
	private int num = 0;
	private bool reproducir = false;
	private Animator Anix;
	
	[System.NonSerialized]
	public static float vel= 0.4f;
	public virtual void Start ()
	{
		Anix = this.GetComponent<Animator>();
	}
	
	public virtual void Update ()
	{
		if(INICIO.ESTADO == 5)
			Anix.SetInteger("Estado",5);
		else{
			if(FirstPersonControl.Salto == false)
				GetComponent<AudioSource>().volume=0;
			else
				GetComponent<AudioSource>().volume=0.6f;
			// A negative vel is flipped to positive, so -0.4 becomes 0.4 before it is used as the
			// animator speed.
			if(vel >=0);
			else
				vel*=-1;
			Anix.speed = vel;
			
			// Order matters here: idle with weapon 4 gives speed 0.1 and idle with any other
			// weapon gives 0.4. ESTADO 1 with a weapon other than 4 then forces speed 1.
			if(INICIO.ARMA == 4 && INICIO.MOV == false)
			{
				Anix.speed=0.1f;
			}
			
			if(INICIO.ARMA != 4 && INICIO.MOV == false)
			{
				Anix.speed=0.4f;
			}
			
			if(INICIO.ARMA != 4 && INICIO.ESTADO == 1)
			{
					Anix.speed=1;
					Anix.SetInteger("Estado",0);
			}
			
			
			if(INICIO.MOV==false)
				Anix.SetInteger("Estado",0);
			
			// Screen width picks the walking state: 720 pixels or narrower gives 1, and wider
			// gives 2.
			if(INICIO.MOV==true && Screen.width <= 720)
				Anix.SetInteger("Estado",1);
			if(INICIO.MOV==true && Screen.width > 720)
				Anix.SetInteger("Estado",2);
			if(INICIO.Bajo == true)
			{	GetComponent<AudioSource>().volume=1;
				GetComponent<AudioSource>().clip =  PisadasBajo;
			}
			StartCoroutine(bajo());
		}
	}
	
	public virtual IEnumerator bajo ()
	{
			// A new coroutine starts every frame, so reproducir blocks a new clip pick until the
			// 0.1 s wait ends.
			if(INICIO.Bajo==false && reproducir == false)
			{
						// The integer Random.Range excludes its upper bound, so num is 1, 2 or 3.
						num =  Random.Range(1,4);
						reproducir =true;
						GetComponent<AudioSource>().volume=0.6f;
						if(num==1)
							GetComponent<AudioSource>().clip =  Pisadas1;
						if(num==2)
							GetComponent<AudioSource>().clip =  Pisadas2;
						if(num==3)
							GetComponent<AudioSource>().clip =  Pisadas3;
						yield return new WaitForSeconds(0.1f);
						reproducir = false;
			}
		
	}
	
	public virtual void Main ()
	{
	}
}
