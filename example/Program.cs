/*
 * Drives the game without a screen. It builds the menu, hovers over play and clicks it until scene
 * 1 is loaded, then builds the level and plays a fixed schedule of key presses and button clicks
 * one frame at a time, printing a status line for each simulated second. Every frame goes through
 * Rodar: child objects are moved with their parents, Contatos turns box overlaps into trigger
 * messages, and then Host runs the scripts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays the game as the host would: the menu, then a level with a short scripted input at 60
/// frames a second, printing once a second what happened.
/// </summary>
public static class Program
{
	/// <summary>
	/// Frame length handed to Host.Frame, which multiplies it by Time.timeScale to get
	/// Time.deltaTime.
	/// </summary>
	const float Quadro = 1 / 60f;

	/// <summary>
	/// Ordered pairs that overlapped at the last check. (a, b) and (b, a) are stored separately, so
	/// each side gets its own enter and exit message.
	/// </summary>
	static readonly HashSet<(GameObject, GameObject)> tocando = new HashSet<(GameObject, GameObject)>();

	public static void Main()
	{
		Scenes.Menu();
		var jogar = GameObject.Find("jogar");
		jogar.SendMessage("OnMouseEnter");
		// 30 frames at Quadro is half a second, the same as the jogar button's timeEmCima.
		Rodar(30);
		jogar.SendMessage("OnMouseDown");
		// Runs until some script calls SceneManager.LoadScene(1); this loop has no frame limit.
		while (SceneManager.GetActiveScene().buildIndex != 1)
			Rodar(1);
		Console.WriteLine("menu: play clicked, scene 1 loaded");

		// The level is the scene that play loaded.
		Scenes.Level();
		// Scenes.Level clears Host, which resets the loaded index to 0, so it is set back to 1
		// here.
		SceneManager.LoadScene(1);
		// Stops after 1500 frames (25 s) or once scene 3 is loaded, which is the tela given to
		// fimDaFase's avancoTela.
		for (var quadro = 1; quadro <= 1500 && SceneManager.GetActiveScene().buildIndex != 3; quadro++)
		{
			// Input is given before the frame runs so that its Update calls see GetKeyDown;
			// Host.Frame clears the pressed and released sets afterwards. Space is never released,
			// so it stays held.
			switch (quadro)
			{
				case 30: Host.Press(KeyCode.D); break;
				case 80: Host.Release(KeyCode.D); break;
				case 90: Host.Press(KeyCode.Space); break;
				case 120: Host.Press(KeyCode.L); break;
				case 150: Host.Press(KeyCode.K); break;
				case 260: Host.Release(KeyCode.K); Host.Press(KeyCode.L); break;
				case 300: Host.Press(KeyCode.D); break;
				// GameObject.Find sees only active objects, and Scenes.Pausa creates resume
				// inactive, so the click at frame 480 depends on the pause click having shown it.
				case 420: GameObject.Find("pause").SendMessage("OnMouseDown"); break;
				case 480: GameObject.Find("resume").SendMessage("OnMouseDown"); break;
			}
			Rodar(1);
			if (quadro % 60 == 0)
				Relatar(quadro / 60);
		}
		Console.WriteLine("end: scene " + SceneManager.GetActiveScene().buildIndex + " loaded");
	}

	static void Rodar(int quadros)
	{
		for (var i = 0; i < quadros; i++)
		{
			// Parents are followed first, so Contatos compares children where their parents now
			// are. Only the position is copied, not the rotation.
			foreach (var (filho, pai, distancia) in Scenes.Filhos)
				filho.position = pai.position + distancia;
			Contatos();
			Host.Frame(Quadro);
		}
	}

	/// <summary>
	/// What Unity's physics would send: OnTriggerEnter2D to each of two colliders that come to
	/// overlap, OnTriggerExit2D when they part.
	/// </summary>
	static void Contatos()
	{
		// Copies made by Instantiate keep the prefab's name, so they share its entry in
		// Scenes.Colisores. Inactive prefabs are left out.
		var corpos = Host.Objects.Where(o => o.activeSelf && Scenes.Colisores.ContainsKey(o.name) && o.GetComponent<Collider2D>().enabled).ToList();
		foreach (var a in corpos)
			foreach (var b in corpos)
			{
				if (a == b)
					continue;
				// Two boxes overlap when their centres are closer on each axis than the sum of
				// their half sizes. For example, the hero (0.3, 0.5) at x 9.5 and fimDaFase (0.3,
				// 0.5) at x 10 are 0.5 apart, which is under 0.6, so they touch.
				var juntos = Math.Abs(a.transform.position.x - b.transform.position.x) < Scenes.Colisores[a.name].x + Scenes.Colisores[b.name].x
					&& Math.Abs(a.transform.position.y - b.transform.position.y) < Scenes.Colisores[a.name].y + Scenes.Colisores[b.name].y;
				// Add fails for a pair that is already touching and Remove fails for one that is
				// not, so each message is sent once per change.
				if (juntos && tocando.Add((a, b)))
					a.SendMessage("OnTriggerEnter2D", b.GetComponent<Collider2D>());
				else if (!juntos && tocando.Remove((a, b)))
					a.SendMessage("OnTriggerExit2D", b.GetComponent<Collider2D>());
			}
	}

	static void Relatar(int segundo)
	{
		var heroi = GameObject.Find("Player");
		// Found through Host.Objects because GameObject.Find skips inactive objects, and the body
		// can be switched off when the enemy dies.
		var inimigo = Host.Objects.First(o => o.name == "corpoInimigo").GetComponent<Inimigo>();
		// The invariant culture keeps a point as the decimal separator.
		Console.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture,
			"{0,2}s: hero x {1:0.00} vida {2:0.00} | arrows {3} bullets {4} | enemy {5:0.00}{6} | hunger {7:0.00} mana {8:0.00} | timeScale {9} scene {10}",
			segundo, heroi.transform.position.x, barraVida.vida,
			Contar("PlayerBullet"), Contar("bulletEnemy"),
			inimigo.qntVidaInimgo, inimigo.EnemyDied ? " dead" : "",
			Host.Objects.First(o => o.name == "barraFome").GetComponent<barraFome>().qntFome,
			Host.Objects.First(o => o.name == "barraMana").GetComponent<barraMana>().qntMana,
			Time.timeScale, SceneManager.GetActiveScene().buildIndex));
	}

	/// <summary>
	/// Prefabs are inactive, so only live copies are counted.
	/// </summary>
	static int Contar(string tag) => Host.Objects.Count(o => o.activeSelf && o.tag == tag);
}
