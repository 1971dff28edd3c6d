/*
 * Follows the player with SmoothDamp on each axis, offset by localCameraX and localCameraY. When
 * limites is set, x is clamped to inicioMap through finalMap and y is kept at or above minY.
 * Nothing moves unless timeScale is exactly 1, so the view freezes while paused.
 */
using UnityEngine;

public class camera : MonoBehaviour {
	Vector2 velocity;
	
	public float delayX;
	public float delayY;
	public Transform player;
	
	public float localCameraX;
	public float localCameraY;
	
	
	public bool limites;
	public float finalMap;
	public float inicioMap;
	public float minY;
	
	void Update () 
	{
		
		if (Time.timeScale == 1) {
			
			
			
			
			
			
			float posX = Mathf.SmoothDamp (transform.position.x, player.position.x - localCameraX, ref velocity.x, delayX);
			float posY = Mathf.SmoothDamp (transform.position.y, player.position.y - localCameraY, ref velocity.y, delayY);    // Mathf.SmoothDamp(atual, player X & Y, )
			
			
			
			
			transform.position = new Vector3 (posX, posY, transform.position.z);
			
			
			
			if (limites) {
				
				if (transform.position.x >= finalMap) {
					
					// Each clamp writes z as -10 instead of keeping the current z.
					transform.position = new Vector3 (finalMap, transform.position.y, -10);
					
				}
				
				if (transform.position.x <= inicioMap) {
					
					transform.position = new Vector3 (inicioMap, transform.position.y, -10);
					
				}
				if (transform.position.y <= minY) {
					
					transform.position = new Vector3 (transform.position.x, minY, -10);
					
				}
				
			}
			
			
			
		}
		
	}
}
