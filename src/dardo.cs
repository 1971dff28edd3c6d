using UnityEngine;

/// <summary>
/// Enemy projectile moving along its local right axis.
/// </summary>
public class dardo : MonoBehaviour
{
    public float speed;
    
    public float contadorDeTempo;
    public float tempoDeDestruir;
    
    public GameObject vidaEnemy;
    public GameObject corpoEnemy;
    
    // Start is called before the first frame update
    void Start()
    {
        contadorDeTempo = tempoDeDestruir;
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.right * speed * Time.deltaTime);
        
        contadorDeTempo -= Time.deltaTime;
        
        // The dart is gone when the timer runs out, as Movbullet does with bullets.
        if(contadorDeTempo <= 0){
            Destroy(gameObject);
            contadorDeTempo = tempoDeDestruir;
            
        }   
    }
    
    private void OnTriggerEnter2D(Collider2D colisor){
    
        if(colisor.gameObject.tag == "inimigo"){   
            colisor.gameObject.GetComponent<Inimigo>().qntVidaInimgo -= 0.1f;
            Destroy(gameObject);
        }   
    }
}
