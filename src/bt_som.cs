/*
 * Mute toggle. Each press flips somAtivado, and Update writes volume 1 or 0 to the linked
 * AudioSource every frame, so any other volume set on that source is overwritten.
 */
using UnityEngine;

public class bt_som : MonoBehaviour {

	public Sprite semClique;
	public Sprite comClique ;
	public Sprite emCima;	
	public bool somAtivado;
	
	public GameObject som ;
	 
	
	void Start () {
	
		
		GetComponent<SpriteRenderer>().sprite = semClique;
		
		somAtivado = true;
		
	}
	
	// Update is called once per frame
	void Update () {
	
		
		
		
		
		if(somAtivado){
			
			som.GetComponent<AudioSource>().volume = 1;
			
		}else {
			
			som.GetComponent<AudioSource>().volume = 0;
			
		}
	
	
	}
	
	
	void OnMouseEnter() {
		
		
		
		GetComponent<SpriteRenderer> ().sprite = emCima;
		
		
		
	}
	
	void OnMouseDown() {
		
		
		
		// The pressed sprite stays until the pointer leaves, since nothing handles mouse-up.
		GetComponent<SpriteRenderer>().sprite =  comClique;
		
		if(somAtivado){
			
			somAtivado = false ;
			
			
			
		}else if(!somAtivado){
			
			
			
			
			somAtivado = true;
			
			
		}
		
	}
	
	
	void OnMouseExit() {
		
		
		GetComponent<SpriteRenderer>().sprite = semClique;
		
		
	}
	
	
	
	
	
	
}
