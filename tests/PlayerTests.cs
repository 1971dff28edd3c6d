using UnityEngine;
using Xunit;

// The scene and barraVida.vida are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PlayerTests
{
	[Fact]
	public void HoldingDWalksRight()
	{
		Host.Clear();
		barraVida.vida = 1;
		var heroi = new GameObject("Player");
		var player = heroi.AddComponent<Player>();
		player.imgA = new GameObject("imgA");
		player.imgA.SetActive(false);
		player.img = new GameObject("img");
		player.anime = player.img.AddComponent<Animator>();
		player.velAndando = 2;
		player.maxX = 10;
		Host.Press(KeyCode.D);
		Host.Frame(0.5f);
		Assert.Equal(1, heroi.transform.position.x, 3);
	}
}
