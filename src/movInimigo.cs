/*
 * Moves one enemy and handles its death. While the body's Inimigo is alive and this object is
 * tagged InimigoPai, the enemy patrols between xMin and xMax when its AtacarAtirando field of view
 * is not firing, and faces the player while it fires. Once dead, it disables the body and field of
 * view and destroys itself after delayMorteEnemy seconds. It shares andando and the side flags
 * with AtacarAtirando and the animation script.
 */
using UnityEngine;

public class movInimigo : MonoBehaviour {
	
	
	
	public float speed;
	public float velInimigo;
	
	public bool esquerda;
	public bool direita;
	
	public float xMax;
	public float xMin;
	
	public Transform transfInimigo;
	
	float x;

	

	

	public bool andando;

	public GameObject CampoDeVisao;

	public GameObject corpoEnemy;

	public GameObject player;
	public bool playerLadoEsquerdo;
	public bool playerLadoDireito;

	float contadorDeTempoMorte;
	public float delayMorteEnemy;
	
	// Use this for initialization
	void Start () {
	
		player = GameObject.Find ("Player");
		contadorDeTempoMorte = 0;
	}
	
	// Update is called once per frame
	void Update () {

		if (corpoEnemy.GetComponent<Inimigo>().EnemyDied == false) {

			if (gameObject.tag == "InimigoPai") {
				
				// The else-if is reached only when atirar is true, so drawing the weapon without
				// firing still takes the patrol branch.
				if (CampoDeVisao.GetComponent<AtacarAtirando> ().atirar == false) {

					movimentacao ();
					animacao ();
				} else if (CampoDeVisao.GetComponent<AtacarAtirando> ().atirar == true ||  CampoDeVisao.GetComponent<AtacarAtirando> ().ativarArma == true) {
					
					
					localizacaoPlayer();
					

				}
			}

		} else if (corpoEnemy.GetComponent<Inimigo> ().EnemyDied == true) {
			
			corpoEnemy.SetActive(false);
			CampoDeVisao.SetActive(false);

			contadorDeTempoMorte += Time.deltaTime;

			if(contadorDeTempoMorte >= delayMorteEnemy){
			Destroy(gameObject);
			}
		}
		
		
		
	}
	
	void movimentacao(){
		
		velInimigo = speed;

		
		
		transform.Translate (Vector2.right * velInimigo * Time.deltaTime);
		
		
		// Only speed's sign flips; the next frame moves back inside the range. Example: with speed
		// 2 and xMax 5, once x reaches 5 speed becomes -2 and the enemy walks left.
		if (transform.position.x >= xMax) {
			
			
			speed *= -1;
			
			
			
		} else if (transform.position.x <= xMin) {
			
			
			speed *= -1;
			
			
		}
		transform.rotation = Quaternion.Euler (0,0,0);
		
		if (speed > 0) {
			
			esquerda = false;
			direita = true;
			
		}
		else if (speed < 0) {
			
			esquerda = true;
			direita = false;
			
		}
		
		if (speed != 0) {
			andando = true;
		} else {
			andando =false;
		}

	}
	
	
	void animacao(){
		
		
		if(esquerda){x = -1;}
		else if(direita){x = 1;}
		
		transfInimigo.localScale = new Vector3(x,1,transform.localScale.z);
	}

	public void localizacaoPlayer(){
		
		// If the player's x equals the enemy's, neither branch runs, and the previous flags and
		// facing stay.
		if (player.transform.position.x < transform.position.x) {
			
			esquerda=true;
			direita=false;
			playerLadoEsquerdo=true;
			playerLadoDireito=false;
			 x= -1;
			
			
		} else if (player.transform.position.x > transform.position.x) {
			esquerda=false;
			direita=true;
			playerLadoEsquerdo=false;
			playerLadoDireito=true;
			x= 1;
			
		}
		
		transfInimigo.localScale = new Vector3(x,1,transform.localScale.z);
		
	}
}
