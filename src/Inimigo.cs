/*
 * Tracks enemy health from 0 to 1. Each PlayerBullet trigger destroys the bullet and removes 0.1.
 * Every frame the value is clamped, death is flagged at zero, and the value is written to the
 * health bar's x scale.
 */
using UnityEngine;

public class Inimigo : MonoBehaviour {
	
	public GameObject enemy;
	public Transform bInimigo;
	public float qntVidaInimgo;
	public float maxVidaInimigo;
	public bool EnemyDied;
	
	void Start () {
		qntVidaInimgo = 1;
		maxVidaInimigo = 1 ;
		EnemyDied  = false;
		
	}
	
	
	void Update () {
		
		barraVida ();
		
	}
	void barraVida(){
		
		// Health is kept within 0 and maxVidaInimigo, so the bar's scale never turns negative.
		if (qntVidaInimgo <= 0) {
			
			qntVidaInimgo = 0;
			EnemyDied = true;
			
		}
		
		if (qntVidaInimgo >= maxVidaInimigo) {
			
			qntVidaInimgo = maxVidaInimigo;
		}
		
		
		bInimigo.localScale = new Vector3 (qntVidaInimgo, 0.3f, transform.localScale.z);
		
		
		
	}

	void OnTriggerEnter2D(Collider2D colisor){
		
		if (colisor.gameObject.tag == "PlayerBullet") {
			
			Destroy(colisor.gameObject);
			
			qntVidaInimgo -= 0.1f;
			
		}
		
	}


}
