/*
 * Volume-up button: each press adds 0.1 to the volumeSound field of the soundDiminuir on Menos,
 * which clamps that value and applies it.
 */
using UnityEngine;

public class soundAumentar : MonoBehaviour {

	public Sprite Clicado;
	public Sprite semClique;
	
	public GameObject Menos;

	
	void Start () {
	
		
		GetComponent<SpriteRenderer>().sprite = semClique;
		
		
	}
	
	void OnMouseDown() {
		
		GetComponent<SpriteRenderer> ().sprite = Clicado ;
		
		Menos.GetComponent<soundDiminuir>().volumeSound +=  0.1f ;
		
		
	}
	
	void OnMouseUp() {
		
		GetComponent<SpriteRenderer>().sprite = semClique;
		
	}




	
}
