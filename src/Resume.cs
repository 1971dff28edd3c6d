using UnityEngine;

/// <summary>
/// Closes the pause menu and resumes the game; the mirror of bt_pause, which opens it.
/// </summary>
public class Resume : MonoBehaviour {
	
	public GameObject resume;//it was select on the inspector
	public GameObject inicio;//it was select on the inspector
	public GameObject restart;//it was select on the inspector
	public GameObject pause;//it was select on the inspector
	
	public GameObject exit;//it was select on the inspector
	public GameObject sound;//it was select on the inspector


    public Sprite fora;//it was select on the inspector
    public Sprite Pressionado;//it was select on the inspector
	
	void OnMouseDown() {
		
		GetComponent<SpriteRenderer> ().sprite = Pressionado;
		
		// Only acts while paused, so clicking when the game is already running changes nothing.
		if(Time.timeScale == 0){
			
			resume.SetActive(false);
			restart.SetActive(false);
			inicio.SetActive(false);
			
			exit.SetActive(false);
			sound.SetActive(false);
			
			
			// Gives the pause button back both its click collider and its sprite, which bt_pause
			// turned off.
			pause.GetComponent<BoxCollider2D>().enabled = true;
			//restaurar sprint pause
			pause.GetComponent<SpriteRenderer>().enabled = true;
			
			// Restored last, after the menu objects are hidden.
			Time.timeScale = 1;
			
		}
	}
	
	void OnMouseUp() {
		
		GetComponent<SpriteRenderer> ().sprite = fora;
		
	}
	
}
