/*
 * Hides the mouse cursor again every frame.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript : MonoBehaviour 
{
	public virtual void Update ()
	{
	Cursor.visible = false;
	}
	
	public virtual void Main ()
	{
	}
}
