/*
 * Builds one button with a single image and a text. Each gets a starting colour and scale that
 * differ from every configured press and unpress value, so each assertion shows which of three
 * looks was applied: the one saved by a press, the press value, or the configured unpress value.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// ChangeBack's rules: a press saves the look and the unpress restores it; with nothing saved the
/// unpress applies the configured values.
/// </summary>
public class ChangeBackTests {
	readonly ChangeBack botao;
	readonly GameObject imagem = new GameObject("Imagem");
	readonly GameObject texto = new GameObject("Texto");

	/// <summary>
	/// xUnit makes a new instance for each fact, so every test starts with fresh objects and a
	/// button that has saved nothing.
	/// </summary>
	public ChangeBackTests() {
		botao = new GameObject("Botao").AddComponent<ChangeBack>();
		botao.PrimeiraImagem = imagem;
		botao.Texto = texto;
		// The Color32 is widened to a float Color on assignment. Reading it back rounds each
		// channel to a byte, so 10/255 comes back as exactly 10.
		imagem.AddComponent<Image>().color = new Color32(10, 20, 30, 255);
		texto.AddComponent<Text>().color = new Color32(1, 2, 3, 255);
		imagem.transform.localScale = new Vector3(2f, 2f, 2f);
		texto.transform.localScale = new Vector3(3f, 3f, 3f);
		botao.SpriteSizePress = new Vector3(0.5f, 0.5f, 1f);
		botao.SpriteSizeUnpress = new Vector3(4f, 4f, 4f);
		botao.ColorPress = new Color32(200, 0, 0, 255);
		botao.ColorUnpress = new Color32(0, 200, 0, 255);
		botao.ColorPressTxt = new Color32(9, 9, 9, 255);
		botao.ColorUnpressTxt = new Color32(7, 7, 7, 255);
		botao.TamanhoDoTextoSelecionado = new Vector3(5f, 5f, 5f);
		botao.TamanhoDoTextoNaoSelecionado = new Vector3(6f, 6f, 6f);
	}

	/// <summary>
	/// Converting back to Color32 lets Assert.Equal compare whole bytes rather than floats.
	/// </summary>
	Color32 CorDaImagem {
		get { return imagem.GetComponent<Image>().color; }
	}

	Color32 CorDoTexto {
		get { return texto.GetComponent<Text>().color; }
	}

	[Fact]
	public void PressSavesTheLookAndUnpressRestoresIt() {
		botao.PressSpriteSize();
		// Vector3 has no Equals override, so Assert.Equal compares the fields exactly, not with
		// the 0.00001 tolerance of ==. The values used here are exact in binary.
		Assert.Equal(new Vector3(0.5f, 0.5f, 1f), imagem.transform.localScale);
		botao.UnpressSpriteSize();
		Assert.Equal(new Vector3(2f, 2f, 2f), imagem.transform.localScale);

		botao.PressSprite();
		Assert.Equal(new Color32(200, 0, 0, 255), CorDaImagem);
		botao.UnpressSprite();
		Assert.Equal(new Color32(10, 20, 30, 255), CorDaImagem);

		botao.PressSizeTextAndSprite();
		Assert.Equal(new Color32(9, 9, 9, 255), CorDoTexto);
		Assert.Equal(new Vector3(5f, 5f, 5f), texto.transform.localScale);
		botao.UnpressSizeTextAndSprite();
		Assert.Equal(new Color32(1, 2, 3, 255), CorDoTexto);
		Assert.Equal(new Vector3(3f, 3f, 3f), texto.transform.localScale);
		// The image had already been restored before this pair of calls. This checks that the
		// combined press and unpress leave it at its first colour.
		Assert.Equal(new Color32(10, 20, 30, 255), CorDaImagem);
	}

	[Fact]
	public void FourImagePressIsRestoredByItsUnpressWithNoTextPressed() {
		botao.SegundaImagem = new GameObject("Segunda");
		botao.TerceiraImagem = new GameObject("Terceira");
		botao.QuartaImagem = new GameObject("Quarta");
		botao.SegundaImagem.AddComponent<Image>().color = new Color32(40, 50, 60, 255);
		// The third image keeps the default white and is never asserted. Only the first, second
		// and fourth show that the press saved each colour.
		botao.TerceiraImagem.AddComponent<Image>();
		botao.QuartaImagem.AddComponent<Image>().color = new Color32(70, 80, 90, 255);

		botao.Press4Sprite();
		Assert.Equal(new Color32(200, 0, 0, 255), CorDaImagem);
		botao.Unpress4Sprite();
		Assert.Equal(new Color32(10, 20, 30, 255), CorDaImagem);
		// The cast makes both arguments Color32, so the bytes are compared rather than a Color
		// against a Color32.
		Assert.Equal(new Color32(40, 50, 60, 255), (Color32)botao.SegundaImagem.GetComponent<Image>().color);
		Assert.Equal(new Color32(70, 80, 90, 255), (Color32)botao.QuartaImagem.GetComponent<Image>().color);
	}

	[Fact]
	public void SelectMovesTheImageToTheSelectedPlaceAndUnselectBack() {
		botao.LugarDaImagemSelecionado = new Vector2(0f, -5f);
		botao.LugarDaImagemNaoSelecionado = new Vector2(0f, 0f);

		botao.SelectSpriteMove();
		Assert.Equal(new Vector2(0f, -5f), imagem.GetComponent<RectTransform>().anchoredPosition);
		botao.UnselectSpriteMove();
		Assert.Equal(new Vector2(0f, 0f), imagem.GetComponent<RectTransform>().anchoredPosition);
	}

	[Fact]
	public void UnpressWithNothingSavedAppliesTheConfiguredValues() {
		// No press has run, so the scale comes from SpriteSizeUnpress (4) and not from the
		// starting 2.
		botao.UnpressSpriteSize();
		Assert.Equal(new Vector3(4f, 4f, 4f), imagem.transform.localScale);

		botao.UnpressSprite();
		Assert.Equal(new Color32(0, 200, 0, 255), CorDaImagem);

		// With nothing saved, both halves fall back to configuration: ColorUnpressTxt 7,7,7 and
		// TamanhoDoTextoNaoSelecionado 6.
		botao.UnpressSizeText();
		Assert.Equal(new Color32(7, 7, 7, 255), CorDoTexto);
		Assert.Equal(new Vector3(6f, 6f, 6f), texto.transform.localScale);
	}
}
