/*
 * Mana bar: qntMana starts at 1 and drops 0.01 every tempoMana seconds while above zero. It is
 * kept within 0 to 1 and sets the bar's x scale.
 */
using UnityEngine;

public class barraMana : MonoBehaviour {
	
	public float tempoMana;
	float contadoDeTempo;
	public Transform bMana;
	public float qntMana;
	
	void Start () {
		qntMana = 1;
		contadoDeTempo = tempoMana ;
		
	}
	

	void Update () 
	{
	
		
		if (qntMana <= 0 ) {
			
			qntMana = 0;
			
		}
		
		if (qntMana >= 1) {
			
			qntMana = 1;
			
		}
		if (qntMana > 0) {
		contadoDeTempo -= Time.deltaTime;
		
		
		if(contadoDeTempo <= 0){
			qntMana -= 0.01f;
			contadoDeTempo = tempoMana;
		}
		}
		
		bMana.localScale = new Vector3(qntMana, 1, transform.localScale.z);
		
		
		
	}
}
