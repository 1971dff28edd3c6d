/*
 * Places this object once, at start, beside the object named Player. It is offset by
 * localDesejadoX toward the side that Player's component flags, raised by localDesejadoY, and
 * given z 0.
 */
using UnityEngine;

public class spawnerMana : MonoBehaviour {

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
		else if(player.GetComponent<Player>().esquerda){
			
			// As an else-if, this branch loses to the right side when both flags are set; with
			// neither flag set, the object keeps its spawn position.
			player = GameObject.Find("Player");
			
			x = player.transform.position.x - localDesejadoX;
			y = player.transform.position.y + localDesejadoY;
			z = 0;
			
			transform.position = new Vector3(x,y,z);

		}



	}


}
