using System.Linq;
using UnityEngine;
using Xunit;

// The scene and barraVida.vida are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The host's part in the tests: frames of 1/8 s, objects by name, and trigger messages.</summary>
static class Jogo
{
	public const float Quadro = 0.125f;

	public static void Rodar(float segundos)
	{
		for (var i = 0; i < segundos / Quadro; i++)
			Host.Frame(Quadro);
	}

	public static GameObject Obj(string nome) => Host.Objects.First(o => o.name == nome);

	public static T Get<T>(string nome) where T : Component => Obj(nome).GetComponent<T>();

	/// <summary>Active copies of a prefab (the prefab itself is inactive).</summary>
	public static GameObject[] Copias(string nome) => Host.Objects.Where(o => o.name == nome && o.activeSelf).ToArray();

	public static void Tocar(GameObject alvo, GameObject outro) => alvo.SendMessage("OnTriggerEnter2D", outro.GetComponent<Collider2D>());

	public static void Clicar(string nome) => Obj(nome).SendMessage("OnMouseDown");

	/// <summary>A live copy of a prefab, as a script would make it.</summary>
	public static GameObject Copiar(string nome, float x) => Object.Instantiate(Obj(nome), new Vector3(x, 0.5f, 0), Quaternion.identity);
}
