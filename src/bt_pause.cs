/*
 * Pause button. A press while timeScale is 1 shows the resume, restart, start, exit and sound
 * objects, hides and disables the pause object, and sets timeScale to 0.
 */
using UnityEngine;

public class bt_pause : MonoBehaviour {
	
    public Sprite pressionado;
    public Sprite fora;
	public  GameObject resume;
	public GameObject inicio;
	public GameObject restart;
	
	public GameObject pause;
	
	public GameObject exit;
	public GameObject sound;
	
	
	void OnMouseExit() {
		
		GetComponent<SpriteRenderer> ().sprite = fora;
		
	}
	
	void OnMouseDown(){
		
		GetComponent<SpriteRenderer>().sprite =  pressionado;
		
		// Because the check is for exactly 1, a press while paused only swaps the sprite.
		if(Time.timeScale == 1){
			
			resume.SetActive(true);
			restart.SetActive(true);
			inicio.SetActive(true);
			exit.SetActive(true);
			sound.SetActive(true);
			
			
			pause.GetComponent<BoxCollider2D>().enabled = false;
			
			//desativar pause com mouse
			pause.GetComponent<SpriteRenderer>().enabled = false;
			
			
			
			Time.timeScale = 0;
			
		}
		
	}
	
	void OnMouseUp(){
		
		GetComponent<SpriteRenderer>().sprite = fora;
		
	}
	
	
}
