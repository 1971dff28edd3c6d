/*
 * Receives 2D trigger entries and checks whether the other object is tagged inimigo.
 */
using UnityEngine;

public class lanca : MonoBehaviour
{
    public GameObject vidaEnemy;
    
    private void OnTriggerEnter2D(Collider2D colisor){
    
        if(colisor.gameObject.tag == "inimigo"){ 
            
        } 
    }
}
