/*
 * Sprite button. Hovering shows one sprite, then a second sprite after timeEmCima seconds. A press
 * shows the pressed sprite and loads scene index tela after timeClicado seconds. Hover and press
 * exclude each other: each one clears the other's flag and timer.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Bt : MonoBehaviour {
	

    public Sprite pressionado;
    public Sprite emCima;
	public Sprite emCima2;
    public Sprite fora;
    public int tela;

	
	public float contadorDeTempoClicado;
	public float contadorDeTempoEmCima;
	public float timeClicado ;
	public float timeEmCima ;
	public bool mouseEmcima;
	public bool mouseClicado;
	
	void Start() {

		GetComponent<SpriteRenderer> ().sprite = fora;

		contadorDeTempoClicado = 0 ;
		contadorDeTempoEmCima = 0 ;
		mouseEmcima = false ;
		mouseClicado = false;

	}
	
	
	
	void Update () {
		
		if (mouseEmcima) {
			
			mouseClicado = false;
			contadorDeTempoClicado = 0;
			
			GetComponent<SpriteRenderer> ().sprite = emCima;
			
			contadorDeTempoEmCima += Time.deltaTime;
			
			if(contadorDeTempoEmCima >= timeEmCima){
				
				GetComponent<SpriteRenderer>().sprite = emCima2; 
				
			}
			
			
		}
	
	
	if(mouseClicado){
			
			mouseEmcima = false;
			contadorDeTempoEmCima = 0;
			
			GetComponent<SpriteRenderer>().sprite =  pressionado;
			
			contadorDeTempoClicado += Time.deltaTime;
			
			
			// With timeClicado 0.2, the pressed sprite shows for about 0.2 seconds before the
			// scene loads; moving the pointer off first resets the counter and cancels the load.
			if(contadorDeTempoClicado >= timeClicado){
				
				SceneManager.LoadScene (tela);
				
			}
		}

		
	
	}


	
	
	void OnMouseEnter() {
		
		mouseEmcima = true;
		
		mouseClicado = false;
		
		
		
	}
	
	void OnMouseDown() {
		
		mouseClicado = true;
		
		mouseEmcima = false;
		
	}
	
	
	void OnMouseExit() {
		
		
		mouseClicado = false;
		mouseEmcima = false;
		
		
		GetComponent<SpriteRenderer> ().sprite = fora;
		
		
		contadorDeTempoClicado = 0 ;
		contadorDeTempoEmCima = 0 ;
		
		
	}
	
}
