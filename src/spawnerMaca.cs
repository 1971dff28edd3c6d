/*
 * Spawns a maca prefab every tempoSpaw seconds at a random x between minX and maxX, at the
 * spawner's own height and z 0.
 */
using UnityEngine;

public class spawnerMaca : MonoBehaviour
{
    public GameObject maca;
    
    public float contadorDeTempoSpaw;
    public float tempoSpaw;
    
    public float x;
    
    public float minX;
    public float maxX;
    
    
    // Start is called before the first frame update
    void Start()
    {
        contadorDeTempoSpaw = 0;    
    }

    // Update is called once per frame
    void Update()
    {
        contadorDeTempoSpaw += Time.deltaTime;
        
        // The counter is zeroed after each spawn, so with tempoSpaw 3 an apple appears about every
        // 3 seconds.
        if(contadorDeTempoSpaw >= tempoSpaw){
            
            x = Random.Range(minX, maxX);
            
            Vector3 spawPoint = new Vector3(x, transform.position.y, 0);
            Instantiate(maca, spawPoint, transform.rotation);
            contadorDeTempoSpaw = 0;
        }
    }
}
