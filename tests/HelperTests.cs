/*
 * Covers three helpers: the id factory's random codes and its counter kept in PlayerPrefs, the
 * screenshot singleton's texture delivered after a frame, and the texture-to-sprite extension.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The bundled helpers.
/// </summary>
public class HelperTests {

	[Fact]
	public void IdFactoryMakesEightSymbolCodesAndCountsIdsOnThroughPlayerPrefs() {
		// Clearing the prefs makes the counter start from nothing, so the first NextId is 1.
		PlayerPrefs.DeleteAll();

		string codigo = SA_IdFactory.RandomString;

		Assert.Equal(8, codigo.Length);
		Assert.All(codigo, c => Assert.Contains(c, "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789"));
		Assert.Equal(new[] { 1, 2, 3 }, new[] { SA_IdFactory.NextId, SA_IdFactory.NextId, SA_IdFactory.NextId });
		Assert.Equal(3, PlayerPrefs.GetInt("SA_IdFactory_Key"));
	}

	class Contador : SA_NonMonoSingleton<Contador> {
	}

	[Fact]
	public void ScreenShotMakerIsASingletonThatHandsAScreenSizedTextureAfterTheFrame() {
		Unity.CenaVazia();
		Texture2D recebida = null;
		SA_ScreenShotMaker fotografo = SA_ScreenShotMaker.Instance;
		fotografo.OnScreenshotReady = textura => recebida = textura;

		fotografo.GetScreenshot();

		// Nothing arrives during the call itself; the texture is handed over only once a frame has
		// passed.
		Assert.Null(recebida);
		Unity.Frames(1);
		Assert.Equal(Screen.width, recebida.width);
		Assert.Equal(Screen.height, recebida.height);
		Assert.Same(fotografo, SA_ScreenShotMaker.Instance);
		Assert.Equal("SA_ScreenShotMaker", fotografo.gameObject.name);
		Assert.Same(Contador.Instance, Contador.Instance);

		Unity.CenaVazia();
		Assert.NotNull(SA_ScreenShotMaker.Instance);
	}

	[Fact]
	public void ToSpriteCoversTheTextureWithItsPivotInTheCentre() {
		Sprite sprite = new Texture2D(40, 20).ToSprite();

		Assert.Equal(new Rect(0, 0, 40, 20), sprite.rect);
		// The stub stores the pivot in pixels, so a centre pivot on a 40 by 20 texture is 40*0.5,
		// 20*0.5 = (20, 10).
		Assert.Equal(new Vector2(20, 10), sprite.pivot);
	}
}
