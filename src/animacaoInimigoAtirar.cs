using UnityEngine;

/// <summary>
/// Copies enemy state flags into the Animator's bool parameters each frame.
/// </summary>
public class animacaoInimigoAtirar : MonoBehaviour {
	
	public Animator anime;
	public GameObject img;
	public GameObject vidaEnemy;
	public GameObject Enemy;
	public GameObject campoDeVisao;
	public GameObject CorpoInimigo;
	
	
	
	
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	
	
	
	
	
	
	
	// Update is called once per frame
	void Update () {
		
		//animaçãoInimigoNormal
		anime.SetBool("andando", Enemy.GetComponent<movInimigo> ().andando);
		
		//animaçãoInimigoAtirar
		anime.SetBool ("atirando", campoDeVisao.GetComponent<AtacarAtirando> ().atirar );
		
		//animaçãoInimigoSendoMorto
		anime.SetBool ("morrendo", CorpoInimigo.GetComponent<Inimigo> ().EnemyDied );

		//animacaoInimigoPegandoArma (qunado o inimigo ve algum player, recebendo ordem de true do script campodeVisao
		anime.SetBool ("pegarArma", campoDeVisao.GetComponent<AtacarAtirando> ().ativarArma );

		//animacaoInimigoGuardandoArma (quando o player sai de dentro do campo de visao;
		anime.SetBool ("guardarArma", campoDeVisao.GetComponent<AtacarAtirando> ().desativarArma);
	}
	
	
}
