/*
 * Loads scene index tela a set delay after a Player enters this trigger. Each entry restarts the
 * delay, and once armed the countdown keeps running even after the player leaves.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class avancoTela : MonoBehaviour {
	
	public int tela; 
	
	public float contadorDeTempoAvancoTela;
	public float TempoAvancoTela;
	
	public bool podeAvancar;
	
	// Update is called once per frame
	void Update () {
		
		if(podeAvancar){
			
			
			contadorDeTempoAvancoTela += Time.deltaTime;
			
			if(contadorDeTempoAvancoTela >= TempoAvancoTela){
			
			SceneManager.LoadScene(tela);
			
			}
		}
		
	}
	
	
	void OnTriggerEnter2D(Collider2D colisor){
		
		if (colisor.gameObject.tag == "Player") {
			
			contadorDeTempoAvancoTela = 0 ;
			
			podeAvancar = true;
			
		}
		
		
	}
}
