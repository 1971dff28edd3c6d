/*
 * Moves this object vertically at Vely units per second while the scroll axis is nonzero. It
 * starts at y -0.15 and is clamped each frame between minY and maxY.
 */
using UnityEngine;

public class barraDeRolagem : MonoBehaviour {

	public float Vely;
	public float maxY ;
	public float minY ;
	void Start () 
	{
		
		transform.position = new Vector3(transform.position.x, -0.15f, transform.position.z);
		
	}
	
	
	void Update () 
	{
		
		if (transform.position.y >= maxY) 
		{
			
			// Clamping runs before this frame's move, so the position can pass a bound by one
			// frame's step until the next Update.
			transform.position = new Vector2(transform.position.x, maxY);
			
		}

		if (transform.position.y <= minY) 
		{
			
			transform.position = new Vector2(transform.position.x, minY);
			
		}


		float deslocamento = Vely * Time.deltaTime ;

		if (Input.GetAxis("scroll") > 0) {
				
			transform.Translate(Vector3.up * deslocamento);
				
		} 

		if (Input.GetAxis("scroll") < 0) {
				
			transform.Translate(Vector3.down * deslocamento); 
			
		} 
	}
}
