/*
 * Builds the level and checks the enemy's patrol, aiming, firing, damage and removal by running it
 * for set times with helpers imported from Jogo. The expected numbers follow from the values set
 * in Scenes.InimigoAtirador, Bala and the dardo object.
 */
using UnityEngine;
using Xunit;
using static Jogo;

/// <summary>The enemy: movInimigo, AtacarAtirando, Movbullet, animacaoInimigoAtirar, Inimigo and dardo, joined as in the level.</summary>
public class EnemyTests
{
	[Fact]
	public void PatrolsBetweenItsEndsFacingItsWay()
	{
		Scenes.Level();
		// At speed 1 between 5 and 7 starting from x 6, 1.5 s gives 6 to 7 and back to 6.5 heading
		// left, hence scale -1. Two more seconds give 6.5 to 5 and back to 5.5 heading right.
		Rodar(1.5f);
		Assert.Equal(6.5, Obj("inimigo").transform.position.x, 3);
		Assert.Equal(-1, Obj("corpoInimigo").transform.localScale.x);
		Rodar(2);
		Assert.Equal(5.5, Obj("inimigo").transform.position.x, 3);
		Assert.Equal(1, Obj("corpoInimigo").transform.localScale.x);
		Assert.True(Get<Animator>("inimigo").GetBool("andando"));
	}

	[Fact]
	public void SeesTheHeroDrawsShootsTowardItAndPutsTheWeaponAway()
	{
		Scenes.Level();
		var campo = Obj("campoDeVisao");
		// The hero at x 0 is left of the enemy, so the left bullets and scale -1 are expected.
		Tocar(campo, Obj("Player"));
		Rodar(0.125f);
		Assert.True(Get<Animator>("inimigo").GetBool("pegarArma"));
		Rodar(0.5f);
		// 0.625 s in sight is past the 0.4 s tempoAtivarArma.
		Assert.True(Get<Animator>("inimigo").GetBool("atirando"));
		Assert.Equal(-1, Obj("corpoInimigo").transform.localScale.x);
		Rodar(1);
		// With a 0.5 s tempoDeDisparo, two shots are expected in the time in sight. They leave
		// from the left firing point, so they are left of x 5.
		Assert.Equal(2, Copias("bulletE").Length);
		Assert.Empty(Copias("bulletD"));
		Assert.True(Copias("bulletE")[0].transform.position.x < 5);

		campo.SendMessage("OnTriggerExit2D", Obj("Player").GetComponent<Collider2D>());
		Rodar(0.125f);
		Assert.True(Get<Animator>("inimigo").GetBool("guardarArma"));
		Assert.False(Get<AtacarAtirando>("campoDeVisao").atirar);
		Rodar(0.5f);
		Assert.False(Get<AtacarAtirando>("campoDeVisao").desativarArma);
		Assert.True(Get<movInimigo>("inimigo").andando);
		// 2.625 s after the exit is longer than the bullets' 2 s tempoDeDestruir.
		Rodar(2);
		Assert.Empty(Copias("bulletE"));

		// Back in sight while the weapon is put away: it is drawn again and fires.
		Tocar(campo, Obj("Player"));
		Rodar(0.125f);
		campo.SendMessage("OnTriggerExit2D", Obj("Player").GetComponent<Collider2D>());
		Rodar(0.125f);
		Tocar(campo, Obj("Player"));
		Rodar(1.5f);
		Assert.NotEmpty(Copias("bulletE"));
	}

	[Fact]
	public void FiresTowardTheSideTheHeroIsOn()
	{
		Scenes.Level();
		// The hero at x 9 is right of the enemy, so the shots leave from PosicaoTiroD heading
		// right, past x 7.
		Obj("Player").transform.position = new Vector3(9, 0.5f, 0);
		Tocar(Obj("campoDeVisao"), Obj("Player"));
		Rodar(1.5f);
		Assert.Empty(Copias("bulletE"));
		Assert.NotEmpty(Copias("bulletD"));
		Assert.True(Copias("bulletD")[0].transform.position.x > 7);
		Assert.Equal(1, Obj("corpoInimigo").transform.localScale.x);
	}

	[Fact]
	public void LeavingBeforeTheDrawEndsNeverFires()
	{
		Scenes.Level();
		Tocar(Obj("campoDeVisao"), Obj("Player"));
		// 0.25 s is shorter than the 0.4 s draw.
		Rodar(0.25f);
		Obj("campoDeVisao").SendMessage("OnTriggerExit2D", Obj("Player").GetComponent<Collider2D>());
		Rodar(2);
		Assert.Empty(Copias("bulletE"));
		Assert.False(Get<AtacarAtirando>("campoDeVisao").atirar);
	}

	[Fact]
	public void ArrowsAndDartsHurtItAndTenKillIt()
	{
		Scenes.Level();
		Rodar(0.125f);
		var corpo = Obj("corpoInimigo");
		var flecha = Copiar("flechaD", 6);
		Tocar(corpo, flecha);
		Rodar(0.125f);
		// One hit costs 0.1 of the enemy's life, and the bar's x scale follows it.
		Assert.Equal(0.9f, corpo.GetComponent<Inimigo>().qntVidaInimgo, 3);
		Assert.Equal(0.9f, Obj("bInimigo").transform.localScale.x, 3);
		Assert.DoesNotContain(flecha, Host.Objects);

		var dardo = Obj("dardo");
		// A second body at x 9 is hit only by the dart copy, so 0.8 against 0.9 shows that damage
		// goes to the touched body alone.
		var outro = Copiar("corpoInimigo", 9);
		Rodar(0.125f);
		Tocar(Copiar("dardo", 9), outro);
		Tocar(dardo, corpo);
		Rodar(0.125f);
		Assert.Equal(0.8f, corpo.GetComponent<Inimigo>().qntVidaInimgo, 3);
		Assert.Equal(0.9f, outro.GetComponent<Inimigo>().qntVidaInimgo, 3);
		Assert.DoesNotContain(dardo, Host.Objects);

		// One arrow, one dart and these 8 arrows make 10 hits of 0.1 each.
		for (var i = 0; i < 8; i++)
		{
			Assert.False(corpo.GetComponent<Inimigo>().EnemyDied);
			Tocar(corpo, Copiar("flechaD", 6));
			Rodar(0.125f);
		}
		Rodar(0.125f);
		Assert.False(corpo.activeSelf);
		Assert.False(Obj("campoDeVisao").activeSelf);
		Assert.True(Get<Animator>("inimigo").GetBool("morrendo"));
		var inimigo = Obj("inimigo");
		// The root is still present 0.75 s after death and gone by 1 s, matching delayMorteEnemy
		// 1.
		Rodar(0.75f);
		Assert.Contains(inimigo, Host.Objects);
		Rodar(0.25f);
		Assert.DoesNotContain(inimigo, Host.Objects);
	}

	[Fact]
	public void ADartThatMissesIsGoneAfterItsTime()
	{
		Scenes.Level();
		var dardo = Obj("dardo");
		// The dart starts at x 2 with speed 3: after 2.875 s it is at about 10.6, and it is gone
		// at 3 s, its tempoDeDestruir.
		Rodar(2.875f);
		Assert.Contains(dardo, Host.Objects);
		Assert.True(dardo.transform.position.x > 10);
		Rodar(0.125f);
		Assert.DoesNotContain(dardo, Host.Objects);
	}
}
