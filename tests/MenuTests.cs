/*
 * Clicks buttons and sends mouse messages to the pause menu, the menu scene's buttons, the level
 * end and the sound controls, then checks visibility, Time.timeScale, sprites, textures, volumes
 * and the active scene's build index. Each test starts from Scenes.Level or Scenes.Menu. Delays
 * are pinned by frame counts: a scene that has not loaded after n frames but has after n + 1 fixes
 * the timing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Jogo;

/// <summary>Buttons: pause and its menu, the menu screen's buttons, the level end, and sound.</summary>
public class MenuTests
{
	/// <summary>
	/// The objects that a pause click shows and a resume click hides again.
	/// </summary>
	static readonly string[] menuDaPausa = { "resume", "restart", "inicio", "exit", "sound" };

	static int Cena => SceneManager.GetActiveScene().buildIndex;

	[Fact]
	public void PauseStopsTimeAndShowsItsMenuAndResumeUndoesIt()
	{
		Scenes.Level();
		Rodar(0.125f);
		Clicar("pause");
		Assert.All(menuDaPausa, nome => Assert.True(Obj(nome).activeSelf));
		Assert.False(Get<BoxCollider2D>("pause").enabled);
		Assert.False(Get<SpriteRenderer>("pause").enabled);
		// With timeScale at 0, a second of D moves neither the hero nor the enemy.
		Assert.Equal(0, Time.timeScale);
		Host.Press(KeyCode.D);
		Rodar(1);
		Assert.Equal(0, Obj("Player").transform.position.x);
		Assert.Equal(6.125f, Obj("inimigo").transform.position.x);

		Clicar("resume");
		Assert.All(menuDaPausa, nome => Assert.False(Obj(nome).activeSelf));
		Assert.True(Get<BoxCollider2D>("pause").enabled);
		Assert.True(Get<SpriteRenderer>("pause").enabled);
		Assert.Equal(1, Time.timeScale);
		Rodar(0.5f);
		// D is still held, so half a second at the walk speed of 2 gives x 1.
		Assert.Equal(1, Obj("Player").transform.position.x, 3);
	}

	[Fact]
	public void PauseActsOnlyAtFullSpeedAndResumeOnlyWhilePaused()
	{
		Scenes.Level();
		Time.timeScale = 0.5f;
		// At timeScale 0.5 neither the pause click nor the resume click has any effect.
		Clicar("pause");
		Assert.False(Obj("resume").activeSelf);
		Clicar("resume");
		Assert.Equal(0.5f, Time.timeScale);
	}

	[Fact]
	public void PlayButtonHoversAndLoadsItsSceneAfterAClick()
	{
		Scenes.Menu();
		var bt = Get<Bt>("jogar");
		var imagem = Get<SpriteRenderer>("jogar");
		Rodar(0.125f);
		Assert.Same(bt.fora, imagem.sprite);
		Obj("jogar").SendMessage("OnMouseEnter");
		// The hover sprite moves from emCima to emCima2 two frames later.
		Rodar(0.25f);
		Assert.Same(bt.emCima, imagem.sprite);
		Rodar(0.25f);
		Assert.Same(bt.emCima2, imagem.sprite);
		Clicar("jogar");
		Rodar(0.25f);
		Assert.Same(bt.pressionado, imagem.sprite);
		// Two frames after the click the scene is still 0, and the third frame loads scene 1.
		Assert.Equal(0, Cena);
		Rodar(0.125f);
		Assert.Equal(1, Cena);
	}

	[Fact]
	public void LeavingThePlayButtonCancelsTheLoad()
	{
		Scenes.Menu();
		Clicar("jogar");
		Rodar(0.125f);
		// Leaving one frame after the click stops the load for at least a second and puts fora
		// back.
		Obj("jogar").SendMessage("OnMouseExit");
		Rodar(1);
		Assert.Equal(0, Cena);
		Assert.Same(Get<Bt>("jogar").fora, Get<SpriteRenderer>("jogar").sprite);
	}

	[Fact]
	public void InformationButtonShowsItsTexturesAndLoadsItsScene()
	{
		Scenes.Menu();
		var bt = Get<bt_informacao>("informacao");
		var imagem = Get<GUITexture>("informacao");
		Rodar(0.125f);
		Assert.Same(bt.fora, imagem.texture);
		Obj("informacao").SendMessage("OnMouseEnter");
		// Unlike jogar, these textures change and scene 2 loads at once, with no frames run in
		// between.
		Assert.Same(bt.emCima, imagem.texture);
		Clicar("informacao");
		Assert.Same(bt.pressionado, imagem.texture);
		Assert.Equal(2, Cena);
		Obj("informacao").SendMessage("OnMouseExit");
		Assert.Same(bt.fora, imagem.texture);
	}

	[Fact]
	public void RestartWhilePausedLoadsItsSceneAndRunsTimeAgain()
	{
		Scenes.Level();
		Clicar("pause");
		Clicar("restart");
		Assert.Equal(1, Cena);
		// Restarting from the pause also sets timeScale back to 1.
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ExitQuitsAndShowsForaOnMouseUp()
	{
		Scenes.Menu();
		var saiu = false;
		System.Action sair = () => saiu = true;
		Application.quitting += sair;
		Clicar("sair");
		// Unsubscribed before the asserts, so the handler cannot outlive this test.
		Application.quitting -= sair;
		Assert.True(saiu);
		Assert.Same(Get<exit>("sair").pressionado, Get<SpriteRenderer>("sair").sprite);
		Obj("sair").SendMessage("OnMouseUp");
		Assert.Same(Get<exit>("sair").fora, Get<SpriteRenderer>("sair").sprite);
	}

	[Fact]
	public void LevelEndLoadsItsSceneAfterTempoAvancoTela()
	{
		Scenes.Level();
		Tocar(Obj("fimDaFase"), Obj("Player"));
		Rodar(0.375f);
		Assert.Equal(0, Cena);
		Rodar(0.125f);
		// Three frames after the touch the scene is still 0 and the fourth loads scene 3, so the
		// delay is half a second.
		Assert.Equal(3, Cena);
	}

	[Fact]
	public void MuteSwitchesTheMusicBetweenOneAndZero()
	{
		Scenes.Level();
		Clicar("pause");
		Rodar(0.125f);
		Clicar("sound");
		Rodar(0.125f);
		Assert.Equal(0, Get<AudioSource>("musica").volume);
		Clicar("sound");
		Rodar(0.125f);
		Assert.Equal(1, Get<AudioSource>("musica").volume);
	}

	[Fact]
	public void VolumeButtonsStepByATenthWithinZeroAndOne()
	{
		Scenes.Level();
		Rodar(0.125f);
		Clicar("menos");
		Rodar(0.125f);
		Assert.Equal(0.9f, Get<AudioSource>("efeitos").volume, 3);
		Clicar("mais");
		Clicar("mais");
		Rodar(0.125f);
		Clicar("menos");
		Rodar(0.125f);
		// 0.9 + 0.1 + 0.1 stops at 1, so one step down gives 0.9 again rather than 1.
		Assert.Equal(0.9f, Get<AudioSource>("efeitos").volume, 3);
		for (var i = 0; i < 11; i++)
		{
			Clicar("menos");
			Rodar(0.125f);
		}
		Clicar("mais");
		Rodar(0.125f);
		// Eleven steps down from 0.9 stop at 0 instead of reaching -0.2, so one step up gives 0.1.
		Assert.Equal(0.1f, Get<AudioSource>("efeitos").volume, 3);
	}
}
