/*
 * Builds the menu or the level in code. Each GameObject registers itself with Host when it is
 * created, and Host calls Update in the order scripts were added, so the order of AddComponent
 * calls matters. Two tables are kept beside the objects for Program's frame loop. Filhos records
 * each child's offset from its parent so the child can be moved with it. Colisores records box
 * half sizes by object name for the overlap check. Limpar runs first so that names and offsets
 * from an earlier scene are dropped.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's scenes, built in code as Unity would build them from the scene files: the objects,
/// their components, and the public fields set as in the inspector. A prefab is an inactive object.
/// </summary>
public static class Scenes
{
	/// <summary>Half the width and height of the colliders of the scene, by object name.</summary>
	public static readonly Dictionary<string, Vector2> Colisores = new Dictionary<string, Vector2>();

	/// <summary>Each object that Unity would move with its parent, the parent, and where it sits from it.</summary>
	public static readonly List<(Transform filho, Transform pai, Vector3 distancia)> Filhos = new List<(Transform, Transform, Vector3)>();

	/// <summary>The menu: play, information and exit buttons, and the information screen's scroll bar.</summary>
	public static void Menu()
	{
		Limpar();

		// tela 1 is the build index that Program waits for after the click. Every Sprite and
		// Texture2D here is blank.
		var jogar = Botao("jogar", 0, 1).AddComponent<Bt>();
		jogar.tela = 1;
		jogar.fora = new Sprite();
		jogar.emCima = new Sprite();
		jogar.emCima2 = new Sprite();
		jogar.pressionado = new Sprite();
		jogar.timeEmCima = 0.5f;
		jogar.timeClicado = 0.3f;

		var informacao = Objeto("informacao", 0, 0);
		informacao.AddComponent<GUITexture>();
		var btInformacao = informacao.AddComponent<bt_informacao>();
		// The information screen is tela 2. GUITexture is added before bt_informacao, so
		// bt_informacao's GetComponent can find it.
		btInformacao.tela = 2;
		btInformacao.fora = new Texture2D();
		btInformacao.emCima = new Texture2D();
		btInformacao.pressionado = new Texture2D();

		Sair(Botao("sair", 0, -1));

		// The scroll bar moves at 1 unit per second between y -1 and 1, judging by its fields.
		var rolagem = Objeto("barraDeRolagem", 3, 0).AddComponent<barraDeRolagem>();
		rolagem.Vely = 1;
		rolagem.minY = -1;
		rolagem.maxY = 1;
	}

	/// <summary>A level: the hero and its bars, an enemy, apples, items, the camera, the pause and sound menus, and the level end.</summary>
	public static void Level()
	{
		Limpar();

		// The hero: Player first, so that its Update runs before Armas's.
		var heroi = Objeto("Player", 0, 0.5f, "Player");
		var player = heroi.AddComponent<Player>();
		var armas = heroi.AddComponent<Armas>();
		var colisor = heroi.AddComponent<colisorPlayer>();
		// The hero's box is 0.6 wide and 1 tall around (0, 0.5), so it reaches from y 0 to 1.
		Colisor(heroi, 0.3f, 0.5f);
		var corpo = heroi.AddComponent<Rigidbody2D>();
		// img and imgA sit on the hero's centre. imgA starts inactive, and each gets its own
		// Animator further down.
		var img = Filho("img", heroi, 0, 0);
		img.AddComponent<SpriteRenderer>();
		var imgA = Filho("imgA", heroi, 0, 0);
		imgA.AddComponent<SpriteRenderer>();
		imgA.SetActive(false);
		var posicaoD = Filho("posicaoD", heroi, 0.5f, 0);
		var posicaoE = Filho("posicaoE", heroi, -0.5f, 0);
		// Euler(0, 0, 180) gives (0, 0, 1, about 0), which turns (1, 0, 0) into (-1, 0, 0). An
		// object given this rotation therefore moves along -x under Transform.Translate.
		posicaoE.transform.rotation = Quaternion.Euler(0, 0, 180);

		player.rD = corpo;
		player.anime = img.AddComponent<Animator>();
		player.img = img;
		player.imgA = imgA;
		player.corpoPlayer = img;
		player.forcaPulo = 300;
		player.delayPulo = 0.2f;
		player.velAndando = 2;
		player.velCorrendo = 1.5f;
		// These are the same x bounds that spawnerMaca uses, so apples appear only where the hero
		// can walk.
		player.minX = -2;
		player.maxX = 12;

		// Each direction has its own inactive arrow prefab.
		armas.flechaD = Flecha("flechaD");
		armas.flechaE = Flecha("flechaE");
		armas.imgA = imgA;
		armas.img = img;
		armas.posicaoD = posicaoD;
		armas.posicaoE = posicaoE;
		armas.animeA = imgA.AddComponent<Animator>();
		armas.delayPegarArco = 0.3f;
		armas.delayGuardarArco = 0.3f;
		armas.delayAtirar = 0.3f;
		armas.delayParado = 1;

		// The health bar, shown for a moment after each change.
		var objBarraVida = Objeto("ObjBarraVida", -3, 4);
		// One object, shared by barraVida and colisorPlayer; it starts hidden.
		objBarraVida.SetActive(false);
		// The health, hunger and mana bars stack at x -3, at y 4, 3.5 and 3.
		var vida = Objeto("barraVida", -3, 4).AddComponent<barraVida>();
		vida.bVida = Objeto("bVida", -3, 4).transform;
		vida.ObjBarraVida = objBarraVida;
		vida.tempoVida = 0.5f;
		colisor.ObjBarraVida = objBarraVida;
		colisor.rdPlayer = corpo;
		colisor.valorDano = 100;
		colisor.player = heroi;

		// The ground is 100 wide and 1 tall around x 5: it spans x -45 to 55 and y -0.5 to 0.5, so
		// it overlaps the hero's lower half.
		Colisor(Objeto("chao", 5, 0, "chao"), 50, 0.5f);

		InimigoAtirador(6);

		var spawnerMaca = Objeto("spawnerMaca", 0, 0.5f).AddComponent<spawnerMaca>();
		spawnerMaca.maca = Prefab("maca", "maca", 0.2f, 0.2f);
		// Instantiate copies every component field by field, so each apple copy carries this
		// destroyMaca with tempoDestruir 4.
		spawnerMaca.maca.AddComponent<destroyMaca>().tempoDestruir = 4;
		spawnerMaca.tempoSpaw = 3;
		spawnerMaca.minX = -2;
		spawnerMaca.maxX = 12;

		var fome = Objeto("barraFome", -3, 3.5f).AddComponent<barraFome>();
		fome.tempoFome = 2;
		fome.bFome = Objeto("bFome", -3, 3.5f).transform;
		var mana = Objeto("barraMana", -3, 3).AddComponent<barraMana>();
		mana.tempoMana = 2;
		mana.bMana = Objeto("bMana", -3, 3).transform;

		var seguir = Objeto("camera", 0, 1).AddComponent<camera>();
		// Objeto placed the camera at z 0, so it is moved back to z -10 here.
		seguir.transform.position = new Vector3(0, 1, -10);
		seguir.player = heroi.transform;
		seguir.delayX = 0.3f;
		seguir.delayY = 0.3f;
		seguir.localCameraY = -0.5f;
		seguir.limites = true;
		seguir.inicioMap = 0;
		seguir.finalMap = 10;
		seguir.minY = 0;

		Pausa();

		var comida = Objeto("comida", 0, 0).AddComponent<spawnerComida>();
		comida.localDesejadoX = 1;
		comida.localDesejadoY = 0.5f;
		var itemMana = Objeto("mana", 0, 0).AddComponent<spawnerMana>();
		itemMana.localDesejadoX = 1.5f;
		itemMana.localDesejadoY = 0.5f;

		// The level end's box has the same size as the hero's. It touches the hero once their
		// centres are under 0.6 apart in x.
		var fim = Objeto("fimDaFase", 10, 0.5f);
		Colisor(fim, 0.3f, 0.5f);
		var avanco = fim.AddComponent<avancoTela>();
		avanco.tela = 3;
		avanco.TempoAvancoTela = 0.5f;

		var dardo = Objeto("dardo", 2, 0.5f);
		Colisor(dardo, 0.1f, 0.1f);
		var voo = dardo.AddComponent<dardo>();
		voo.speed = 3;
		voo.tempoDeDestruir = 3;
		// GameObject.Find sees only objects that already exist and are active, so this must come
		// after InimigoAtirador.
		voo.corpoEnemy = GameObject.Find("corpoInimigo");
		voo.vidaEnemy = GameObject.Find("bInimigo");

		var teste = Objeto("teste", 0, 0).AddComponent<teste>();
		teste.min = 0;
		teste.max = 0.5f;
	}

	/// <summary>An enemy as movInimigo expects: the root tagged InimigoPai, its body, health bar and vision field.</summary>
	static void InimigoAtirador(float x)
	{
		// The root is at (x, 0.5). Filho places each part by offset from it and records that
		// offset for Program.Rodar.
		var inimigo = Objeto("inimigo", x, 0.5f, "InimigoPai");
		var mov = inimigo.AddComponent<movInimigo>();
		var corpo = Filho("corpoInimigo", inimigo, 0, 0);
		corpo.tag = "inimigo";
		// The body's box has the same size as the hero's.
		Colisor(corpo, 0.3f, 0.5f);
		var vida = corpo.AddComponent<Inimigo>();
		// The health bar sits one unit above the root: at (7, 1.5) for a root at x 7.
		var barra = Filho("bInimigo", inimigo, 0, 1);
		vida.enemy = inimigo;
		vida.bInimigo = barra.transform;

		var campo = Filho("campoDeVisao", inimigo, 0, 0);
		// The vision field is 6 wide and 2 tall. It touches the hero's 0.3 half width while their
		// centres are under 3.3 apart in x.
		Colisor(campo, 3, 1);
		var atacar = campo.AddComponent<AtacarAtirando>();
		atacar.Enemy = inimigo;
		atacar.PosicaoTiroD = Filho("PosicaoTiroD", inimigo, 0.5f, 0);
		atacar.PosicaoTiroE = Filho("PosicaoTiroE", inimigo, -0.5f, 0);
		// This is turned 180 degrees about z, like the hero's posicaoE, so things given its
		// rotation move along -x.
		atacar.PosicaoTiroE.transform.rotation = Quaternion.Euler(0, 0, 180);
		// Enemy bullets are 0.2 square and tagged bulletEnemy, which is the tag Program counts.
		atacar.bulletD = Bala("bulletD");
		atacar.bulletE = Bala("bulletE");
		atacar.tempoDeDisparo = 0.5f;
		atacar.tempoAtivarArma = 0.4f;
		atacar.tempoDesativarArma = 0.4f;

		mov.speed = 1;
		// The patrol bounds are one unit either side of the start: 5 to 7 for x 6.
		mov.xMin = x - 1;
		mov.xMax = x + 1;
		mov.transfInimigo = corpo.transform;
		mov.CampoDeVisao = campo;
		mov.corpoEnemy = corpo;
		mov.delayMorteEnemy = 1;

		var animacao = inimigo.AddComponent<animacaoInimigoAtirar>();
		// The Animator is on the root, so its bools are read from "inimigo".
		animacao.anime = inimigo.AddComponent<Animator>();
		animacao.img = corpo;
		animacao.vidaEnemy = barra;
		animacao.Enemy = inimigo;
		animacao.campoDeVisao = campo;
		animacao.CorpoInimigo = corpo;
	}

	/// <summary>The pause button, the menu it opens (resume, restart, home, exit, sound) and the volume buttons.</summary>
	static void Pausa()
	{
		// The pause menu sits high above the level. pause has a BoxCollider2D but no Colisores
		// entry, so Program.Contatos never tests it for overlap.
		var pausa = Botao("pause", 8, 20);
		pausa.AddComponent<BoxCollider2D>();
		var resume = Botao("resume", 0, 21);
		var restart = Botao("restart", 0, 20);
		var inicio = Botao("inicio", 0, 19);
		var exit = Botao("exit", 0, 18);
		var sound = Botao("sound", 2, 20);
		// The menu items start hidden.
		foreach (var item in new[] { resume, restart, inicio, exit, sound })
			item.SetActive(false);

		// bt_pause and Resume are given the same five menu objects plus the pause button.
		var btPause = pausa.AddComponent<bt_pause>();
		btPause.fora = new Sprite();
		btPause.pressionado = new Sprite();
		btPause.resume = resume;
		btPause.restart = restart;
		btPause.inicio = inicio;
		btPause.exit = exit;
		btPause.sound = sound;
		btPause.pause = pausa;

		var btResume = resume.AddComponent<Resume>();
		btResume.fora = new Sprite();
		btResume.Pressionado = new Sprite();
		btResume.resume = resume;
		btResume.restart = restart;
		btResume.inicio = inicio;
		btResume.exit = exit;
		btResume.sound = sound;
		btResume.pause = pausa;

		var reiniciar = restart.AddComponent<restarEinicio>();
		// restart loads build index 1 (the level) and inicio loads 0 (the menu).
		reiniciar.tela = 1;
		reiniciar.fora = new Sprite();
		reiniciar.pressionado = new Sprite();
		var voltar = inicio.AddComponent<restarEinicio>();
		voltar.tela = 0;
		voltar.fora = new Sprite();
		voltar.pressionado = new Sprite();
		Sair(exit);

		// The music that the mute button switches, and the sound that the volume buttons set.
		var som = sound.AddComponent<bt_som>();
		som.semClique = new Sprite();
		som.comClique = new Sprite();
		som.emCima = new Sprite();
		// musica and efeitos each get an AudioSource, whose volume is kept within 0 to 1.
		som.som = Objeto("musica", 0, 0);
		som.som.AddComponent<AudioSource>();
		var menos = Botao("menos", 1, 19).AddComponent<soundDiminuir>();
		menos.Clicado = new Sprite();
		menos.semClique = new Sprite();
		menos.sound = Objeto("efeitos", 0, 0);
		menos.sound.AddComponent<AudioSource>();
		var mais = Botao("mais", 3, 19).AddComponent<soundAumentar>();
		mais.Clicado = new Sprite();
		mais.semClique = new Sprite();
		// mais is given the menos button's GameObject.
		mais.Menos = menos.gameObject;
	}

	static void Limpar()
	{
		// Host.Clear also sets timeScale to 1 and the loaded scene index to 0.
		Host.Clear();
		Colisores.Clear();
		Filhos.Clear();
	}

	static GameObject Objeto(string nome, float x, float y, string tag = "Untagged")
	{
		// The GameObject constructor adds the object to Host.objects. The tag defaults to
		// Untagged, and z is always 0.
		var objeto = new GameObject(nome);
		objeto.tag = tag;
		objeto.transform.position = new Vector3(x, y, 0);
		return objeto;
	}

	static GameObject Filho(string nome, GameObject pai, float x, float y)
	{
		var filho = Objeto(nome, pai.transform.position.x + x, pai.transform.position.y + y);
		// The offset is stored as well as applied, so Program.Rodar can reapply it every frame.
		Filhos.Add((filho.transform, pai.transform, new Vector3(x, y, 0)));
		return filho;
	}

	static GameObject Botao(string nome, float x, float y)
	{
		var botao = Objeto(nome, x, y);
		// Every button gets a SpriteRenderer for its scripts to set.
		botao.AddComponent<SpriteRenderer>();
		return botao;
	}

	static void Colisor(GameObject objeto, float metadeX, float metadeY)
	{
		objeto.AddComponent<BoxCollider2D>();
		// Keyed by name, so a later call with the same name replaces the size, and copies with
		// that name share it.
		Colisores[objeto.name] = new Vector2(metadeX, metadeY);
	}

	static GameObject Prefab(string nome, string tag, float metadeX, float metadeY)
	{
		// Parked at y -100 and made inactive, so Contatos and Contar skip it. Instantiate makes
		// active copies.
		var prefab = Objeto(nome, 0, -100, tag);
		Colisor(prefab, metadeX, metadeY);
		prefab.SetActive(false);
		return prefab;
	}

	static GameObject Flecha(string nome)
	{
		// PlayerBullet is the tag that Program counts as arrows.
		var flecha = Prefab(nome, "PlayerBullet", 0.2f, 0.1f);
		var voo = flecha.AddComponent<fleha>();
		voo.speed = 6;
		voo.tempoDeDestruir = 2;
		return flecha;
	}

	static GameObject Bala(string nome)
	{
		// Bullets fly at speed 4, slower than arrows at 6, and both have tempoDeDestruir 2.
		var bala = Prefab(nome, "bulletEnemy", 0.1f, 0.1f);
		var voo = bala.AddComponent<Movbullet>();
		voo.speed = 4;
		voo.tempoDeDestruir = 2;
		return bala;
	}

	static void Sair(GameObject botao)
	{
		// The same exit script is used for the menu's sair button and the pause menu's exit
		// button.
		var sair = botao.AddComponent<exit>();
		sair.fora = new Sprite();
		sair.pressionado = new Sprite();
	}
}
