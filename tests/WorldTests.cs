/*
 * Checks the level's timed and following behaviour: apples appearing and being removed, hunger and
 * mana draining, the camera tracking the hero inside fixed bounds, the menu scroll bar moving with
 * the scroll axis, items placed beside the hero, and what teste writes to the console. Expected
 * values come from frame counts, since Rodar(t) runs t / 0.125 frames.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Jogo;

/// <summary>The rest of the level and the menu's scroll bar: apples, bars, camera, items and teste.</summary>
public class WorldTests
{
	[Fact]
	public void ApplesAppearEveryTempoSpawAndAreGoneTempoDestruirLater()
	{
		Scenes.Level();
		Rodar(2.875f);
		// 23 frames show no apple, and the 24th, at 3 s, brings exactly one.
		Assert.Empty(Copias("maca"));
		Rodar(0.125f);
		var maca = Assert.Single(Copias("maca"));
		Assert.InRange(maca.transform.position.x, -2, 12);
		Assert.Equal(0.5f, maca.transform.position.y);
		Rodar(4.125f);
		Assert.DoesNotContain(maca, Host.Objects);
		// 33 frames later the first apple has been destroyed and a newer one is the only active
		// copy.
		Assert.Single(Copias("maca"));
	}

	[Fact]
	public void HungerAndManaDrainAndStopAtZero()
	{
		Scenes.Level();
		Rodar(4);
		// Four seconds take 0.02 off each bar, 0.005 per second, and the bar scales match.
		Assert.Equal(0.98f, Get<barraFome>("barraFome").qntFome, 3);
		Assert.Equal(0.98f, Obj("bFome").transform.localScale.x, 3);
		Assert.Equal(0.98f, Get<barraMana>("barraMana").qntMana, 3);
		Assert.Equal(0.98f, Obj("bMana").transform.localScale.x, 3);
		Get<barraFome>("barraFome").qntFome = 0.015f;
		Get<barraMana>("barraMana").qntMana = 0.015f;
		Rodar(6);
		// Six seconds would take 0.03 from 0.015, so both stop at 0 instead of going below it.
		Assert.Equal(0, Get<barraFome>("barraFome").qntFome);
		Assert.Equal(0, Get<barraMana>("barraMana").qntMana);
	}

	[Fact]
	public void CameraFollowsWithinTheMapAndHoldsStillWhilePaused()
	{
		Scenes.Level();
		var camera = Obj("camera").transform;
		Obj("Player").transform.position = new Vector3(4, 0.5f, 0);
		Rodar(0.25f);
		// Two frames in, the camera is only partway toward x 4, so it eases in rather than
		// jumping.
		Assert.InRange(camera.position.x, 0.5f, 3.5f);
		Rodar(3);
		Assert.Equal(4, camera.position.x, 1);
		Assert.Equal(1, camera.position.y, 1);
		Obj("Player").transform.position = new Vector3(30, -20, 0);
		Rodar(3);
		// With the hero far outside the map, the camera stops at x 10 and y 0.
		Assert.Equal(10, camera.position.x);
		Assert.Equal(0, camera.position.y);
		Time.timeScale = 0;
		Obj("Player").transform.position = new Vector3(5, 0.5f, 0);
		Rodar(1);
		// With timeScale at 0 the camera stays at 10 even though the hero has moved.
		Assert.Equal(10, camera.position.x);
	}

	[Fact]
	public void ScrollBarMovesWithTheAxisWithinItsLimits()
	{
		Scenes.Menu();
		Rodar(0.125f);
		var barra = Obj("barraDeRolagem").transform;
		Assert.Equal(-0.15f, barra.position.y);
		Host.SetAxis("scroll", 1);
		Rodar(0.5f);
		// Four frames at axis 1 move the bar from -0.15 to 0.35, one unit per second.
		Assert.Equal(0.35f, barra.position.y, 3);
		Rodar(3);
		// Clamped before each step, so it stands at most one step past the limit.
		Assert.InRange(barra.position.y, 1, 1.125f);
		Host.SetAxis("scroll", -1);
		Rodar(4);
		Assert.InRange(barra.position.y, -1.125f, -1);
	}

	[Fact]
	public void ItemsArePlacedInFrontOfTheHero()
	{
		Scenes.Level();
		Rodar(0.125f);
		Assert.Equal(new[] { 1, 1f }, new[] { Obj("comida").transform.position.x, Obj("comida").transform.position.y });
		// The hero starts at x 0 facing right, so food sits 1 ahead of it and mana 1.5 ahead.
		Assert.Equal(new[] { 1.5f, 1f }, new[] { Obj("mana").transform.position.x, Obj("mana").transform.position.y });
	}

	[Fact]
	public void ItemsMadeWhileTheHeroFacesLeftGoToItsLeft()
	{
		Scenes.Level();
		Host.Press(KeyCode.A);
		Rodar(0.5f);
		var x = Obj("Player").transform.position.x;
		var comida = Copiar("comida", 0);
		var mana = Copiar("mana", 0);
		// Copies made at x 0 are moved to the hero's left within one frame.
		Rodar(0.125f);
		Assert.Equal(x - 1, comida.transform.position.x, 3);
		Assert.Equal(x - 1.5f, mana.transform.position.x, 3);
	}

	[Fact]
	public void TestePrintsItsDrawsFiveSecondsLaterAndALineWhileOneOrMore()
	{
		Scenes.Level();
		var teste = Get<teste>("teste");
		teste.min = teste.max = -3;
		var saida = new StringWriter();
		var antes = Console.Out;
		// Console output goes to saida, and the finally block restores it even when an assert
		// fails, so later tests write to the real console.
		Console.SetOut(saida);
		try
		{
			Rodar(5);
			// Five seconds with min and max at -3 print nothing.
			Assert.Equal("", saida.ToString());
			Rodar(0.125f);
			teste.min = teste.max = 2;
			Rodar(0.125f);
		}
		finally
		{
			Console.SetOut(antes);
		}
		var linhas = saida.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
		// The two frames after the five seconds give three non-empty lines, in this order.
		Assert.Equal(3, linhas.Length);
		Assert.Equal("3", linhas[0]);
		Assert.DoesNotContain("2", linhas[1]);
		Assert.Equal("2", linhas[2]);
	}
}
