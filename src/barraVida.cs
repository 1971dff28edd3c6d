/*
 * Keeps the player's health in the static vida, which Player and colisorPlayer share, and clamps
 * it to 0..maxVida. It takes 0.1 of health each time colisorPlayer raises its damage flag, and
 * scales the bar to the current health.
 */
using UnityEngine;
using UnityEngine.UI;

public class barraVida : MonoBehaviour
{
    public static float vida;
    
    public float maxVida;
    
    public Transform bVida;
    
    public GameObject ObjBarraVida;
    
    public float tempoVida;
    
    
    void Start()
    {
       vida = 1;
       maxVida = 1;
    }

    void Update()
    {
        if(vida <= 0){
           vida = 0;
        }
        
        if(vida >= maxVida){
           vida = maxVida;
        }
        if(colisorPlayer.playerTomouDano == true){
            
            vida -= 0.1f;
            colisorPlayer.playerTomouDano = false;
        }
        if(ObjBarraVida.activeInHierarchy == true){
            tempoVida -= Time.deltaTime;
            if(tempoVida <= 0){
                ObjBarraVida.SetActive(false);
                tempoVida = 0.5f;
            }
        }
        
        // The bar width equals the health, so vida 0.7 draws the bar at 0.7 scale.
        bVida.localScale = new Vector3(vida, 0.4f, transform.localScale.z);
    }
}
