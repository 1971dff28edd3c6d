/*
 * Places this object once, at start, beside the object named Player. It is offset by
 * localDesejadoX toward the side that Player's component flags, raised by localDesejadoY, and
 * given z 0.
 */
using UnityEngine;

public class spawnerComida : MonoBehaviour {

	public GameObject player;
	float x;
	float y;
	float z;

	public float localDesejadoX;
	public float localDesejadoY;

	// Use this for initialization
	void Start () {

		player = GameObject.Find("Player");

		//SetandoPosicao Dependendo da Posicao Direita 
		if(player.GetComponent<Player>().direita){

			player = GameObject.Find("Player");

			x = player.transform.position.x + localDesejadoX;
			y = player.transform.position.y + localDesejadoY;
			z = 0;

			transform.position = new Vector3(x,y,z);

		}

		//Posicao esquerda
		if(player.GetComponent<Player>().esquerda){
			
			// This is a separate if, so when both flags are set this left-side position overrides
			// the right-side one.
			player = GameObject.Find("Player");
			
			x = player.transform.position.x - localDesejadoX;
			y = player.transform.position.y + localDesejadoY;
			z = 0;
			
			transform.position = new Vector3(x,y,z);

		}



	}


}
