using UnityEngine;

/// <summary>
/// Arrow moving along its local right; the left prefab faces by rotation or scale.
/// </summary>
public class fleha : MonoBehaviour
{
    public float speed;
    
    public float contadorDeTempo;
    public float tempoDeDestruir;
    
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
        
        // The arrow is gone when the timer runs out, as Movbullet does with bullets.
        if(contadorDeTempo <= 0){
            Destroy(gameObject);
            contadorDeTempo = tempoDeDestruir;
            
        }
    }
}
