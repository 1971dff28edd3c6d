/*
 * Moves and animates the 2D player and decides whether it is alive from the shared barraVida.vida.
 * Each frame Update clamps the position and refreshes the body Animator, and while the bow sprite
 * imgA is hidden it starts movimentacao. That coroutine reads the A/D, LeftShift and Space/W keys,
 * moves the transform and sets the state flags that animacoes sends to the Animator. Pressing 1 or
 * L sets atack, after which animacoes enables Armas and runs its bow pick-up timer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Player : MonoBehaviour
{
    float speed;
    
    public bool esquerda;
    public bool direita;
    public bool correndo;
    public bool andando;
    public bool parado;
    
    public int x;
    public int y;

    public Rigidbody2D rD;

    public int forcaPulo;
    public bool possoPular;
    public bool pulando;
    public float delayPulo;
    public float velCorrendo;
    public float velAndando;
    /// <summary>
    /// These hold the Inspector values of the two speeds, captured in Start so they can be restored
    /// after the jump windup zeroes the live speeds.
    /// </summary>
    float velCorrendoInicial;
    float velAndandoInicial;
	public float maxX;
	public float minX;
	public bool vivo;
	/// <summary>
	/// Pular is 0 while grounded and 1 once the jump force is applied, so no second force is added
	/// before the next ground contact.
	/// </summary>
	public int Pular;
    
    public Animator anime;
    public GameObject img;
	
	public GameObject imgA;
    
    public GameObject corpoPlayer;
	
	public bool atack;
    
    // Start is called before the first frame update
    void Start()
    {
        parado = true;
        direita = true;
        esquerda = false;
        correndo = false;
        andando = false;
        pulando = false;
		Pular = 0;
        velCorrendoInicial = velCorrendo;
        velAndandoInicial = velAndando;
    }

    // Update is called once per frame
    void Update()
    {
		// Death is tested as exactly 0; barraVida clamps negative health up to 0, so health pushed
		// below 0 reads as dead once that clamp has run.
		if(barraVida.vida != 0){
			vivo = true;
			delimitacoes();
			
			if(Time.timeScale == 1){
				animacoes();
			}
			
			// StartCoroutine runs movimentacao up to its first yield at once, so walking and
			// running move the player in this same frame, and only the jump branches suspend. A
			// new coroutine starts every frame, and no movement happens while the bow sprite is
			// shown.
			if(imgA.activeInHierarchy == false){
				StartCoroutine(movimentacao());
			}
		}
		else{
			vivo = false;
			
			anime.SetBool("die", true);
			
			if(imgA.activeInHierarchy == true){
				GetComponent<Armas>().animeA.SetBool("die", true);
			}
			
			// On death the body is hidden, the collider is disabled and the Rigidbody is made
			// kinematic, so physics no longer moves it.
			corpoPlayer.SetActive(false);
			GetComponent<BoxCollider2D>().enabled = false;
			rD.isKinematic = true;

		}
        
		if(vivo == false){
			
			parado = false;
			correndo = false;
			andando = false;
			pulando = false;
			possoPular = false;
		}
    }

    IEnumerator movimentacao(){
        if(Input.GetKey(KeyCode.A)){
            speed = velAndando; 
            float vel = speed * Time.deltaTime;
            transform.Translate(Vector3.left * vel);

            esquerda = true;
            direita = false;

            if(pulando == false){
                parado = false;
                andando = true;
                correndo = false;
                pulando = false;
            }
            // Running adds a second Translate on top of the walking one, so the speed is
            // velAndando plus velCorrendo; with 3 and 5 the player moves 8 units per second.
            if(Input.GetKey(KeyCode.LeftShift)){
                speed = velCorrendo; 
                float velCrd = speed * Time.deltaTime;
                transform.Translate(Vector3.left * velCrd);

                esquerda = true;
                direita = false;

                if(pulando == false){
                    parado = false;
                    andando = false;
                    correndo = true;
                    pulando = false;
                }
                if(Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.W) && possoPular == true){
                    pulando = true;
                    parado = false;
                    andando = false;
                    correndo = false;
                    // Zeroing the run speed during delayPulo stops horizontal motion before
                    // takeoff; afterwards it is restored to the Inspector value.
                    velCorrendo = 0;
                    yield return new WaitForSeconds(delayPulo);
                    velCorrendo = velCorrendoInicial;
					
					// If several suspended coroutines finish their wait before the player lands,
					// only the first one pushes upward.
					if(Pular == 0){
						rD.AddForce(new Vector2(0, forcaPulo));
						Pular = 1;
					}
                }
            }
            else{
                if(Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.W) && possoPular == true){
                    pulando = true;
                    parado = false;
                    andando = false;
                    correndo = false;
                    // Same windup for walking.
                    velAndando = 0;
                    yield return new WaitForSeconds(delayPulo);
                    velAndando = velAndandoInicial;
					
					if(Pular == 0){
						rD.AddForce(new Vector2(0, forcaPulo));
						Pular = 1;
					}
                }
            }
        }
        else if(Input.GetKey(KeyCode.D)){
            speed = velAndando; 
            float vel = speed * Time.deltaTime;
            transform.Translate(Vector3.right * vel);
            
            esquerda = false;
            direita = true;

            if(pulando == false){
                parado = false;
                andando = true;
                correndo = false;
                pulando = false;
            }
            if(Input.GetKey(KeyCode.LeftShift)){
                speed = velCorrendo; 
                float velCrd = speed * Time.deltaTime;
                transform.Translate(Vector3.right * velCrd);  

                esquerda = false;
                direita = true;

                if(pulando == false){
                    parado = false;
                    andando = false;
                    correndo = true;
                    pulando = false;
                }
                if(Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.W) && possoPular == true){
                    pulando = true;
                    parado = false;
                    andando = false;
                    correndo = false;
                    velCorrendo = 0;
                    yield return new WaitForSeconds(delayPulo);
                    velCorrendo = velCorrendoInicial;
					
					if(Pular == 0){
						rD.AddForce(new Vector2(0, forcaPulo));
						Pular = 1;
					}
                }
            }
            else{
                if(Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.W) && possoPular == true){
                    pulando = true;
                    parado = false;
                    andando = false;
                    correndo = false;
                    velAndando = 0;
                    yield return new WaitForSeconds(delayPulo);
                    velAndando = velAndandoInicial;
					
					if(Pular == 0){
						rD.AddForce(new Vector2(0, forcaPulo));
						Pular = 1;
					}
                }
            }
        }
        else{
            if(Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.W) && possoPular == true && pulando == false){
                pulando = true;
                possoPular = false;
                parado = false;
                yield return new WaitForSeconds(delayPulo);
					
				if(Pular == 0){
					rD.AddForce(new Vector2(0, forcaPulo));
					Pular = 1;
				}
            }
            else if(pulando == false){
                    parado = true;
                    andando = false;
                    correndo = false;
            }
        }
		
		// This only sets atack, and Armas.Update clears it with the same keys. Because
		// movimentacao runs only while imgA is hidden, the key takes effect here only when the bow
		// is put away.
		if(Input.GetKeyDown(KeyCode.Alpha1) || Input.GetKeyDown(KeyCode.L)){

			if(atack == false){
				atack = true;
			}
			
		}
		
    }
 
    private void delimitacoes(){
     // Clamps x into minX to maxX, so maxX 10 and x 10.3 gives 10; assigning a Vector2 sets z to
     // 0. The rotation is reset to zero every frame, which undoes any rotation physics applied.
     if(transform.position.x >= maxX){ 
       transform.position = new Vector2(maxX, transform.position.y);
     }
     
     if(transform.position.x <= minX){ 
       transform.position = new Vector2(minX, transform.position.y);
     }          
     transform.rotation = Quaternion.Euler(0,0,0);        
   }
    
    void animacoes(){
		// While unarmed, the body sprite is flipped to match the facing, and a jump overrides
		// idle, walk and run so only the jump bool is true.
		if(atack == false){
			
			if(esquerda == true){
				img.transform.localScale = new Vector3(-1, 1, transform.localScale.z);
			
			}
			if(direita == true){
				img.transform.localScale = new Vector3(1, 1, transform.localScale.z);
			}
			
			if(pulando == true){
				parado = false;
				correndo = false;
				andando = false;
			}
			
			if(img != null){
				anime.SetBool("idle",parado);
				anime.SetBool("walk",andando);
				anime.SetBool("running",correndo);
				anime.SetBool("jump",pulando);
			}
		}
		// While Armas.stopped is false, pegandoArco stays on and contadorDeTempoPegarArco grows.
		// After delayPegarArco the flag drops and, unless the player is shooting, stopped becomes
		// true, which skips this block until Armas sets stopped false again.
		if(atack == true){
			GetComponent<Armas>().enabled = true;
			
			if(GetComponent<Armas>().stopped == false){
			
				GetComponent<Armas>().ativeiArma = true;
				GetComponent<Armas>().stopped = false;
				
				GetComponent<Armas>().animeA.SetBool("pegandoArco", GetComponent<Armas>().ativeiArma);
				    
				GetComponent<Armas>().contadorDeTempoPegarArco += Time.deltaTime;
					
				if(GetComponent<Armas>().contadorDeTempoPegarArco >= GetComponent<Armas>().delayPegarArco){
					GetComponent<Armas>().ativeiArma = false;

					if(GetComponent<Armas>().atirando == false){
						GetComponent<Armas>().stopped = true;
					}
					GetComponent<Armas>().contadorDeTempoPegarArco = 0;
				}
			}
		}
    }
    
    private void OnTriggerEnter2D(Collider2D colisor){    
            // Touching a trigger tagged chao allows jumping again, ends the jump state and resets
            // Pular to 0.
            if(colisor.gameObject.tag == "chao"){
                possoPular = true;
                pulando = false;
				Pular = 0;
            } 
    }

    private void OnTriggerExit2D(Collider2D colisor){    
            if(colisor.gameObject.tag == "chao"){
                possoPular = false;
            }
    }
}
