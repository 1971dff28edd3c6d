/*
 * Requests destruction of this object after tempoDestruir seconds, issuing the request every
 * frame.
 */
using UnityEngine;

public class destroyMaca : MonoBehaviour {
	public float tempoDestruir;
	
	void Update () {
		
		Destroy ( gameObject, tempoDestruir);
		
		
		
		
	}
}
