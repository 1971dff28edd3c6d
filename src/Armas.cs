/*
 * Drives the player's bow. While the player's atack flag is set, it shows the bow sprite imgA
 * instead of the body sprite img, fires arrow prefabs at a fixed interval while K is held and
 * feeds the shooting state to the bow Animator. Player.animacoes enables this component and runs
 * the bow pick-up timer on its fields. Once atack is false, the put-away animation plays for
 * delayGuardarArco seconds, the sprites swap back and the component disables itself.
 */
using UnityEngine;

public class Armas : MonoBehaviour
{
    public GameObject flechaD;
    public GameObject flechaE;
    
    public GameObject imgA;
    
    public GameObject posicaoD;
    public GameObject posicaoE;
    
    public Animator animeA;
    
    public GameObject img;
    
    public bool atirando;
    
    public bool ativeiArma;
    public bool desativeiArma;
    
    public bool stopped;
    
    public float contadorDeTempoPegarArco;
    public float contadorDeTempoGuardarArco;
    
    public float contadorDeTempoAtirar;
    public float contadorDeTempoParado;
    
    public float delayPegarArco;
    public float delayGuardarArco;
    public float delayAtirar;
    public float delayParado;
    
    public float forcaFlecha;
    
    public float velocidadeFlecha;
    
    public void Start(){
      // Copies the body sprite's x scale, so the bow starts out facing the same way as the player;
      // the sign of this x later picks the arrow direction.
      imgA.transform.localScale = new Vector3(img.transform.localScale.x, 1, transform.localScale.z); 
    }

    void Update()
    {
	   if(Input.GetKeyDown(KeyCode.Alpha1) || Input.GetKeyDown(KeyCode.L)){
			if(GetComponent<Player>().atack == true){
				GetComponent<Player>().atack = false;
			}
		}
        lançandoFlecha();
        animacoes();
    }

    void lançandoFlecha(){
    
        // Each frame with K held adds to contadorDeTempoAtirar, and at delayAtirar one arrow fires
        // and the count restarts; with delayAtirar 0.5, holding K for 1.6 s gives three arrows.
        // The pick-up and put-away counters are reset meanwhile.
        if(GetComponent<Player>().atack == true && Input.GetKey(KeyCode.K)){
            forcaFlecha += Time.deltaTime;
            atirando = true;

            stopped = false;
            ativeiArma = false;
            desativeiArma = false;
            contadorDeTempoPegarArco = 0;
            contadorDeTempoGuardarArco = 0;
            
            // A negative x fires flechaE from posicaoE and a positive x fires flechaD from
            // posicaoD; an x of exactly 0 fires nothing.
            if(imgA.transform.localScale.x < 0){
                
                imgA.transform.localScale = new Vector3(-1, 1, transform.localScale.z);

                    contadorDeTempoAtirar += Time.deltaTime;                    
                 
                    if(contadorDeTempoAtirar >= delayAtirar){
                        contadorDeTempoAtirar = 0;
                        Instantiate(flechaE, posicaoE.transform.position, posicaoE.transform.rotation);
                    }
            }
            else if(imgA.transform.localScale.x > 0){
               
                imgA.transform.localScale = new Vector3(1, 1, transform.localScale.z);

                    contadorDeTempoAtirar += Time.deltaTime;
                    
                    if(contadorDeTempoAtirar >= delayAtirar){
                        contadorDeTempoAtirar = 0;
                        Instantiate(flechaD, posicaoD.transform.position, posicaoD.transform.rotation);
                    }
                
            }
        }
        // Setting stopped to true tells Player.animacoes the bow is drawn and idle, so it does not
        // run the pick-up timer again.
        if(Input.GetKeyUp(KeyCode.K)){
            atirando = false;
            contadorDeTempoAtirar = 0;
            contadorDeTempoPegarArco = 0;
            ativeiArma = false;
            stopped = true;
        }
        
    }

    void animacoes(){
        if(GetComponent<Player>().atack == true){
        
            imgA.SetActive(true);
            img.SetActive(false);
       
			if(Input.GetKeyDown(KeyCode.A)){
				imgA.transform.localScale = new Vector3(-1, 1, transform.localScale.z);
			}
			if(Input.GetKeyDown(KeyCode.D)){
				imgA.transform.localScale = new Vector3(1, 1, transform.localScale.z);
			}
          
            animeA.SetBool("atirando", atirando);
            animeA.SetBool("stopped", stopped);
           
        }
        if(GetComponent<Player>().atack == false){
           desativeiArma = true;
           stopped = false;
           
           animeA.SetBool("guardingArch", desativeiArma);
           
           contadorDeTempoGuardarArco += Time.deltaTime;
           
           if(contadorDeTempoGuardarArco >= delayGuardarArco){
               desativeiArma = false;
               imgA.SetActive(false);
               img.SetActive(true);
               contadorDeTempoGuardarArco = 0;
               // Once disabled, Update stops running until Player.animacoes sees atack true and
               // enables the component again.
               GetComponent<Armas>().enabled = false;
           }
        }
    }
    
}
