using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class teste : MonoBehaviour
{
    public float numeroSpaw;
    
    public float max;
    public float min;
    
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        // One coroutine starts per frame, each printing its draw 5 s later, and each overwrites
        // numeroSpaw when it starts.
        StartCoroutine(testeRandom());
        
        if(numeroSpaw >= 1){
            print("vai tomar No Cursor");
        }
    }
    
    IEnumerator testeRandom(){
        numeroSpaw = Random.Range(min, max);
        yield return new WaitForSeconds(5f);
        
        print(Mathf.Abs(numeroSpaw));
    }

}
