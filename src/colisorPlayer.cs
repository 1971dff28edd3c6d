/*
 * Handles the player's damage and pickup triggers. Enemy hits and enemy bullets raise the static
 * playerTomouDano flag that barraVida consumes, apples add health directly, and each case shows
 * the health bar for half a second through dano.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class colisorPlayer : MonoBehaviour
{
    public static bool playerTomouDano;
    public GameObject ObjBarraVida;
    
    public Rigidbody2D rdPlayer;
    public int valorDano;
    
    public GameObject player;
    
    public float contadorDeTempo;
   
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
       
    }
    
   
    
    IEnumerator dano(){
        ObjBarraVida.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        ObjBarraVida.SetActive(false);
        
    }
    
    private void OnTriggerEnter2D(Collider2D colisor){
        if(colisor.gameObject.tag == "danoInimigoBatendo"){
            playerTomouDano = true;
            StartCoroutine(dano());
			
			// Knockback pushes against the facing direction and upward, each force of size
			// valorDano.
			if(player.GetComponent<Player>().esquerda == true){
				rdPlayer.AddForce(Vector2.right * valorDano);
                rdPlayer.AddForce(Vector2.up * valorDano);
			}
			if(player.GetComponent<Player>().direita == true){
				rdPlayer.AddForce(Vector2.left * valorDano);
                rdPlayer.AddForce(Vector2.up * valorDano);
			}
           
        }
    
        if(colisor.gameObject.tag == "bulletEnemy"){  
            Destroy(colisor.gameObject);
            playerTomouDano = true;
            StartCoroutine(dano());
        }

        if(colisor.gameObject.tag == "maca"){
            // Adds 0.2 health; barraVida clamps any excess to maxVida on its next Update.
            barraVida.vida += 0.2f;
            StartCoroutine(dano());
            Destroy(colisor.gameObject);
        } 
    }
    
    private void OnTriggerExit2D(Collider2D colisor){
        // Any trigger exit clears the damage flag, whatever the collider's tag.
        playerTomouDano = false;
    }
}
