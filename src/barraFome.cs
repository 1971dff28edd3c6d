/*
 * Hunger bar: qntFome starts at 1 and drops 0.01 every tempoFome seconds while above zero. It is
 * kept within 0 to 1 and sets the bar's x scale.
 */
using UnityEngine;

public class barraFome : MonoBehaviour {
	

	public float tempoFome;
	float contadoDeTempo;
	public Transform bFome;
	public float qntFome;
	

	void Start () {
		qntFome = 1;
		contadoDeTempo = tempoFome ;
		
	}
	
	
	void Update () {
		
		
		if (qntFome <= 0 ) {
			
			qntFome = 0;
			
		}
		
		if (qntFome >= 1) {
			
			qntFome = 1;
			
		}
		
		if (qntFome > 0) {
		contadoDeTempo -= Time.deltaTime;
		
		
		if(contadoDeTempo <= 0){
			qntFome -= 0.01f;
			contadoDeTempo = tempoFome;
		}
		}
		
		bFome.localScale = new Vector3(qntFome, 1, transform.localScale.z);
		
		
		
	}
}
