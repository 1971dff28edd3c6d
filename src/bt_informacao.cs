/*
 * Button drawn with a GUITexture. It swaps textures on hover, press and exit, and a press loads
 * scene index tela at once, with no delay.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class bt_informacao : MonoBehaviour {


	
    public Texture2D pressionado;
    public Texture2D emCima;
    public Texture2D fora;
    public int tela;
	

	void Start()
	{
	 
		GetComponent<GUITexture> ().texture = fora;
		
		
		
	}
	
	
	void OnMouseEnter()
	{
		
		
		GetComponent<GUITexture> ().texture = emCima;
		
		
		
	}
	
	
	void OnMouseDown()
	{
		
		GetComponent<GUITexture>().texture = pressionado;
		
		SceneManager.LoadScene (tela);
		
		
	}
	
	
	
	void OnMouseExit()
	{
		
		GetComponent<GUITexture>().texture = fora;
		
		
		
		
	}
	
}
