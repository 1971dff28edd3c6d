/*
 * Quit button: a press shows the pressed sprite and calls Application.Quit, and release restores
 * the normal sprite.
 */
using UnityEngine;

public class exit : MonoBehaviour {

	public Sprite fora;
	
	public Sprite pressionado;
	
	
	void OnMouseDown(){
		
		GetComponent<SpriteRenderer>().sprite =  pressionado;
		
		Application.Quit ();
		
	}


	void OnMouseUp(){

		
		GetComponent<SpriteRenderer>().sprite = fora;
		
		
		
	}
	
}
