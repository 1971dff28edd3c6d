using UnityEngine;

/// <summary>
/// Bullet that moves along its local right and is destroyed after tempoDeDestruir seconds.
/// </summary>
public class Movbullet : MonoBehaviour {

	public float speed ;
	public float contadorDeTempo;
	
	public float tempoDeDestruir;
	
	// Use this for initialization
	void Start () {
		
		
		contadorDeTempo = tempoDeDestruir;
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Local right, so a bullet's direction comes from its rotation at spawn.
		transform.Translate (Vector3.right * speed * Time.deltaTime);
		
		
		
		contadorDeTempo -= Time.deltaTime;
		
		if(contadorDeTempo <= 0){
			
			Destroy(gameObject);
			
			// Has no lasting effect, since the object is destroyed at the end of this frame.
			contadorDeTempo = tempoDeDestruir ;
		}
		
		
	}
}
