/*
 * Holds the shared volume, starting at 1. Each press subtracts 0.1, and every frame Update applies
 * volumeSound to the AudioSource and then clamps it to 0 through 1.
 */
using UnityEngine;

public class soundDiminuir : MonoBehaviour {

	public Sprite Clicado;
	public Sprite semClique;
	
	public GameObject sound;
	
	public float volumeSound;
	
	void Start () {
	
		volumeSound = 1 ;
		
		GetComponent<SpriteRenderer>().sprite = semClique;
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
		
		// Because the value is applied before clamping, the clamped value reaches the AudioSource
		// one frame later.
		sound.GetComponent<AudioSource>().volume = volumeSound;
		
		
		
		
		if (volumeSound < 0) {
			volumeSound = 0 ;
		}
		
		if (volumeSound > 1) {
			volumeSound = 1 ;
		}
		
	}
	
	
		
	
	
	void OnMouseDown() {
		
		GetComponent<SpriteRenderer> ().sprite = Clicado ;
		
		
		volumeSound -= 0.1f;
		
		
	}
	
	void OnMouseUp() {
		
		GetComponent<SpriteRenderer>().sprite = semClique;
		
	}

}
