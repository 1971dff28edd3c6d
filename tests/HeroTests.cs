/*
 * Drives the hero through key presses, trigger messages and fixed frames from Jogo, then checks
 * its position, Rigidbody2D velocity, Animator flags and health against expected numbers. Each
 * test starts from Scenes.Level, where the hero stands at x 0. Times are frame counts: Rodar(1)
 * runs eight frames of 0.125 s, so every expected position or velocity follows from how many
 * frames ran at which speed.
 */
using UnityEngine;
using Xunit;
using static Jogo;

/// <summary>The hero: Player, Armas, fleha, colisorPlayer and barraVida, joined as in the level.</summary>
public class HeroTests
{
	/// <summary>
	/// Looked up again on each use, so it always reads the Player of the scene the test has just
	/// loaded.
	/// </summary>
	Transform heroi => Obj("Player").transform;

	[Fact]
	public void WalksRunsAndFacesTheWayWithinItsBounds()
	{
		Scenes.Level();
		Host.Press(KeyCode.D);
		Rodar(1);
		// One second of walking from x 0 ending at 2 means the test expects a walk speed of 2 per
		// second.
		Assert.Equal(2, heroi.position.x, 3);
		Assert.True(Get<Animator>("img").GetBool("walk"));
		Host.Press(KeyCode.LeftShift);
		Rodar(1);
		// A further second with shift held adds 3.5, so running is expected at 3.5 per second.
		Assert.Equal(5.5, heroi.position.x, 3);
		Assert.True(Get<Animator>("img").GetBool("running"));
		Host.Release(KeyCode.LeftShift);
		Host.Release(KeyCode.D);
		Host.Press(KeyCode.A);
		Rodar(1);
		// With shift and D let go, a second walking left takes 2 off: 5.5 - 2 = 3.5.
		Assert.Equal(3.5, heroi.position.x, 3);
		// A localScale.x of -1 on img mirrors the sprite so it faces left.
		Assert.Equal(-1, Obj("img").transform.localScale.x);
		Rodar(4);
		// Clamped before each step, so it stands at most one step past the bound.
		Assert.InRange(heroi.position.x, -2.25f, -2);
		Host.Release(KeyCode.A);
		// Two frames with no key held are enough for idle to be set.
		Rodar(0.25f);
		Assert.True(Get<Animator>("img").GetBool("idle"));
	}

	[Fact]
	public void JumpAddsForceOncePerLanding()
	{
		Scenes.Level();
		Tocar(Obj("Player"), Obj("chao"));
		Host.Press(KeyCode.Space);
		// One frame after Space the velocity is still 0, and by the third frame it is 300, so the
		// push comes after a delay.
		Rodar(0.125f);
		Assert.Equal(0, Get<Rigidbody2D>("Player").velocity.y);
		Rodar(0.25f);
		Assert.Equal(300, Get<Rigidbody2D>("Player").velocity.y);
		// With no new touch of chao, neither Space nor W pushes again, so the velocity stays at
		// 300.
		Host.Press(KeyCode.Space);
		Host.Press(KeyCode.W);
		Rodar(0.5f);
		Assert.Equal(300, Get<Rigidbody2D>("Player").velocity.y);
		Tocar(Obj("Player"), Obj("chao"));
		Host.Press(KeyCode.Space);
		Rodar(0.5f);
		// After landing again the push adds to the 300 still there, giving 600.
		Assert.Equal(600, Get<Rigidbody2D>("Player").velocity.y);

		// A jump while walking holds the walk for delayPulo, then it goes on at velAndando.
		Host.Press(KeyCode.D);
		Host.Press(KeyCode.Space);
		Rodar(0.5f);
		var x = heroi.position.x;
		Rodar(1);
		// A gain of x + 2 over one second matches the walk speed of 2 per second from the first
		// test.
		Assert.Equal(x + 2, heroi.position.x, 3);
	}

	[Fact]
	public void WJumpsOnlyFromTheGround()
	{
		Scenes.Level();
		Host.Press(KeyCode.W);
		Rodar(0.5f);
		// W before any touch of chao gives no push at all.
		Assert.Equal(0, Get<Rigidbody2D>("Player").velocity.y);
		Tocar(Obj("Player"), Obj("chao"));
		Host.Press(KeyCode.W);
		Rodar(0.5f);
		Assert.Equal(300, Get<Rigidbody2D>("Player").velocity.y);
	}

	[Fact]
	public void BowDrawsShootsBothWaysAndIsPutAway()
	{
		Scenes.Level();
		Rodar(0.5f);
		Host.Press(KeyCode.L);
		// Two frames after L, the bow sprite imgA takes the place of img.
		Rodar(0.25f);
		Assert.True(Obj("imgA").activeSelf);
		Assert.False(Obj("img").activeSelf);
		Assert.True(Get<Animator>("imgA").GetBool("pegandoArco"));

		Host.Press(KeyCode.K);
		Rodar(1);
		var flechas = Copias("flechaD");
		// Holding K for a second leaves two arrows flying right; Copias counts only active copies,
		// so the inactive prefab is left out.
		Assert.Equal(2, flechas.Length);
		Assert.True(flechas[0].transform.position.x > 1);
		Host.Press(KeyCode.A);
		Rodar(0.625f);
		// Once the hero faces left, the next shot within five frames is a flechaE.
		Assert.Single(Copias("flechaE"));
		Assert.True(Copias("flechaE")[0].transform.position.x < -0.5f);
		Host.Release(KeyCode.A);
		Host.Release(KeyCode.K);
		Rodar(2.5f);
		// Two and a half seconds after the keys are released, every arrow copy is gone.
		Assert.Empty(Copias("flechaD"));
		Assert.Empty(Copias("flechaE"));

		Host.Press(KeyCode.L);
		Rodar(0.5f);
		Assert.False(Obj("imgA").activeSelf);
		Assert.True(Obj("img").activeSelf);
		// Putting the bow away also turns the Armas component off.
		Assert.False(Get<Armas>("Player").enabled);
	}

	[Fact]
	public void CannotWalkWithTheBowOut()
	{
		Scenes.Level();
		Rodar(0.5f);
		Host.Press(KeyCode.L);
		Rodar(0.25f);
		Host.Press(KeyCode.D);
		Rodar(1);
		// With the bow out, a full second of D leaves the hero at its start, x 0.
		Assert.Equal(0, heroi.position.x);
	}

	[Fact]
	public void BulletsBlowsAndApplesChangeHealthAndShowTheBar()
	{
		Scenes.Level();
		Rodar(0.125f);
		var bala = Copiar("bulletE", 0);
		Tocar(Obj("Player"), bala);
		Rodar(0.125f);
		// One bullet takes 0.1 from a full 1 and destroys the bullet, and the bar's x scale
		// follows vida.
		Assert.Equal(0.9f, barraVida.vida, 3);
		Assert.DoesNotContain(bala, Host.Objects);
		Assert.Equal(0.9f, Obj("bVida").transform.localScale.x, 3);
		Assert.True(Obj("ObjBarraVida").activeSelf);

		var golpe = new GameObject("golpe");
		golpe.tag = "danoInimigoBatendo";
		golpe.AddComponent<BoxCollider2D>();
		Tocar(Obj("Player"), golpe);
		Rodar(0.125f);
		Assert.Equal(0.8f, barraVida.vida, 3);
		// An object tagged danoInimigoBatendo takes another 0.1 and knocks the hero back with
		// velocity (-100, 100).
		Assert.Equal(-100, Get<Rigidbody2D>("Player").velocity.x);
		Assert.Equal(100, Get<Rigidbody2D>("Player").velocity.y);

		var maca = Copiar("maca", 0);
		Tocar(Obj("Player"), maca);
		Rodar(0.125f);
		// The apple brings vida from 0.8 up to 1 and is destroyed.
		Assert.Equal(1, barraVida.vida, 3);
		Assert.DoesNotContain(maca, Host.Objects);
		Rodar(0.5f);
		// Four more frames at full health hide the bar again.
		Assert.False(Obj("ObjBarraVida").activeSelf);
	}

	[Fact]
	public void HealingNeverPassesMaxVida()
	{
		Scenes.Level();
		Rodar(0.125f);
		Tocar(Obj("Player"), Copiar("maca", 0));
		Rodar(0.125f);
		// Starting at full health, an apple leaves vida at exactly 1 and no higher.
		Assert.Equal(1, barraVida.vida);
	}

	[Fact]
	public void TenHitsKillAndDeathStopsAllMovement()
	{
		Scenes.Level();
		// Ten bullets at 0.1 each bring vida from 1 to 0, yet vivo is still true one frame after
		// each hit, so death only shows on a later frame.
		for (var i = 0; i < 10; i++)
		{
			Tocar(Obj("Player"), Copiar("bulletE", 0));
			Rodar(0.125f);
			Assert.True(Get<Player>("Player").vivo);
		}
		Rodar(0.125f);
		Host.Press(KeyCode.D);
		Host.Press(KeyCode.Space);
		Rodar(0.5f);
		var player = Get<Player>("Player");
		Assert.False(player.vivo);
		Assert.True(Get<Animator>("img").GetBool("die"));
		Assert.False(Obj("img").activeSelf);
		Assert.False(Get<BoxCollider2D>("Player").enabled);
		Assert.True(Get<Rigidbody2D>("Player").isKinematic);
		// Keys pressed after death move nothing: x stays 0 and every movement flag is false.
		Assert.Equal(0, heroi.position.x);
		Assert.False(player.parado || player.andando || player.correndo || player.pulando || player.possoPular);
	}
}
