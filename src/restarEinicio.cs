/*
 * Restart and start button: a press loads scene index tela and sets timeScale back to 1, so the
 * loaded scene does not start paused.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class restarEinicio : MonoBehaviour {

	public int tela;



	public Sprite fora;
	
	public Sprite pressionado;
	
	





	void OnMouseDown(){
		
		GetComponent<SpriteRenderer>().sprite =  pressionado;
		
		SceneManager.LoadScene (tela);
		Time.timeScale = 1 ;
		
	}
	
	
	void OnMouseUp(){
		
		
		
		
		
		GetComponent<SpriteRenderer>().sprite = fora;
		
		
		
	}

}
