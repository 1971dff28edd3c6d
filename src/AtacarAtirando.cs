/*
 * Runs an enemy's ranged attack from a trigger zone. When a Player enters, a draw timer starts;
 * once it ends, shots fire at a fixed interval toward whichever side movInimigo reports the player
 * is on. When the player leaves, a holster timer starts, and when it ends the enemy walks again.
 * The flags step from ativarArma to atirar and then to desativarArma, and other scripts read them
 * every frame.
 */
using UnityEngine;

public class AtacarAtirando : MonoBehaviour {

	public bool atirar;
	public bool ativarArma;
	public bool desativarArma;

	public GameObject PosicaoTiroD;
	public GameObject PosicaoTiroE;
	public GameObject bulletD;
	public GameObject bulletE;
	public GameObject Enemy;

	float contadorDeTempo;
	public float tempoDeDisparo;

	float contadorDeTempoAtivarArma;
	float contadorDeTempoDesativarArma;
	public float tempoAtivarArma;
	public float tempoDesativarArma;
	
	
	// Use this for initialization
	void Start () {
		contadorDeTempo = 0;
		contadorDeTempoAtivarArma = 0;
		contadorDeTempoDesativarArma = 0;
	}
	
	/// <summary>
	/// Both timers run before the firing check, so a flag flipped this frame takes effect at once;
	/// while firing, the walking flag is forced off every frame.
	/// </summary>
	void Update () {
	pegarArma ();
	GuardarArma ();
	if (atirar) {
			
			Atirar();
			Enemy.GetComponent<movInimigo>().andando = false;
		}
	}

	void Atirar(){
		
		if(Enemy.GetComponent<movInimigo>().playerLadoDireito){
			
			contadorDeTempo += Time.deltaTime;
			
			// With tempoDeDisparo 0.5 at 60 frames per second, the counter reaches 0.5 after 30
			// frames, one bullet spawns, and counting restarts from zero.
			if(contadorDeTempo >=tempoDeDisparo){
				
				contadorDeTempo = 0;
				
				
				Instantiate (bulletD, PosicaoTiroD.transform.position, PosicaoTiroD.transform.rotation);
				
			}
		}
		if(Enemy.GetComponent<movInimigo>().playerLadoEsquerdo){
			
			contadorDeTempo += Time.deltaTime;
			
			if(contadorDeTempo >=tempoDeDisparo){
				
				contadorDeTempo = 0;
				
				
				Instantiate (bulletE, PosicaoTiroE.transform.position, PosicaoTiroE.transform.rotation);
				
			}
		}
	}

	void pegarArma(){
		if (ativarArma == true) {
			contadorDeTempoAtivarArma += Time.deltaTime;
			if(contadorDeTempoAtivarArma >= tempoAtivarArma){
				ativarArma=false;
				atirar=true;
				
			}
			
		}
	}

	void GuardarArma(){
		
		if (desativarArma == true) {
			atirar=false;
			ativarArma=false;
			contadorDeTempoDesativarArma += Time.deltaTime;
			if(contadorDeTempoDesativarArma >= tempoDesativarArma){
				
				desativarArma=false;
				atirar=false;
				ativarArma=false;
				Enemy.GetComponent<movInimigo>().andando=true;
			}
			
		}
	}

	void OnTriggerEnter2D(Collider2D colisor){
		
		if (colisor.gameObject.tag == "Player") {
			ativarArma = true;
			desativarArma = false;
			pegarArma();
			Enemy.GetComponent<movInimigo>().andando=false;
			
		}
		
		
		
	}

	void OnTriggerExit2D(Collider2D colisor){
		
		if (colisor.gameObject.tag == "Player") {

			contadorDeTempo = 0;
			contadorDeTempoAtivarArma = 0;
			contadorDeTempoDesativarArma = 0;
			desativarArma = true;
			GuardarArma();


		}
		
	}
}
