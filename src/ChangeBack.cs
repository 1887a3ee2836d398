/*
 * Swaps colours, scales and anchored positions on a text object and up to four images through
 * paired Press/Unpress and Select/Unselect calls. Each Press method first copies the current
 * values it is about to change into the private Previous fields, then writes the configured press
 * values. The matching Unpress method writes those saved values back. If nothing has been saved
 * yet, the saved field still holds its all-zero starting value, and Unpress applies the configured
 * unpress values instead. Select and Unselect methods never read or write the saved fields; they
 * apply the configured values directly. The saved fields are shared by every variant, so a Press
 * should be followed by the Unpress of the same variant.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeBack : MonoBehaviour {

	/// <summary>
	/// Text scale saved by PressSizeText and PressSizeTextAndSprite. It has no initializer, so it
	/// stays Vector3.zero until one of those two methods runs.
	/// </summary>
	private Vector3 PreviousTextoSize;
	
	/// <summary>
	/// Scale given to Texto on press and on select. The NaoSelecionado value is used on unselect
	/// and on an unpress that finds no saved text colour.
	/// </summary>
	public Vector3 TamanhoDoTextoSelecionado;
	public Vector3 TamanhoDoTextoNaoSelecionado;
	
	/// <summary>
	/// Anchored positions for PrimeiraImagem's RectTransform. The move methods only ever write one
	/// of these two values and never save the old position, so there is nothing to restore.
	/// </summary>
	public Vector2 LugarDaImagemSelecionado;
	public Vector2 LugarDaImagemNaoSelecionado;
	
	/// <summary>
	/// Scales for PrimeiraImagem. SpriteSizeUnpress is only used when UnpressSpriteSize finds no
	/// saved scale.
	/// </summary>
	public Vector3 SpriteSizePress;
	public Vector3 SpriteSizeUnpress;
	public Vector3 SpriteSizeSelect;
	public Vector3 SpriteSizeUnselect;
	
	/// <summary>
	/// Colours for PrimeiraImagem. The Unpress value is the fallback when no colour was saved by a
	/// press.
	/// </summary>
	public Color32 ColorPress;
	public Color32 ColorUnpress;
	public Color32 ColorSelect;
	public Color32 ColorUnselect;
	
	public Color32 SegundaColorPress;
	public Color32 SegundaColorUnpress;
	public Color32 SegundaColorSelect;
	public Color32 SegundaColorUnselect;
	
	/// <summary>
	/// Used on QuartaImagem by the TextAnd4Sprite and 4Sprite methods.
	/// </summary>
	public Color32 TerceiraColorPress;
	public Color32 TerceiraColorUnpress;
	public Color32 TerceiraColorSelect;
	public Color32 TerceiraColorUnselect;
	
	/// <summary>
	/// Text colours are Color (float) rather than Color32, so the Unpress methods compare them
	/// against NonColor instead of NonColor32.
	/// </summary>
	public Color ColorPressTxt;
	public Color ColorUnpressTxt;
	public Color ColorSelectTxt;
	public Color ColorUnselectTxt;

	/// <summary>
	/// Texto must carry a UI Text component and each image an Image component; PrimeiraImagem also
	/// needs a RectTransform for the move methods. GetComponent returns null when a component is
	/// missing, and the assignment that follows then throws.
	/// </summary>
	public GameObject Texto;
	public GameObject SegundoTexto;

	public GameObject PrimeiraImagem;
	public GameObject SegundaImagem;
	public GameObject TerceiraImagem;
	public GameObject QuartaImagem;
	
	/// <summary>
	/// Transparent black marker that Unpress methods compare a saved image colour against. The
	/// Previous colour fields start with this same value, so equality means no Press has stored a
	/// colour yet. An image that really is (0,0,0,0) when pressed is treated the same way and gets
	/// ColorUnpress on release.
	/// </summary>
	private Color32 NonColor32 = new Color(0 , 0, 0, 0);
	/// <summary>
	/// A zero scale means no sprite scale has been saved. UnpressSpriteSize falls back to
	/// SpriteSizeUnpress while this is still zero.
	/// </summary>
	private Vector3 PreviousSpriteSize = Vector3.zero;
	private Color32 PreviousColor = new Color(0 , 0, 0, 0);
	private Color32 PreviousSegundaColor = new Color(0 , 0, 0, 0);
	private Color32 PreviousTerceiraColor = new Color(0 , 0, 0, 0);
	/// <summary>
	/// Float counterpart of NonColor32 for text colours. The comparison is exact, so a saved colour
	/// with any non-zero channel, however small, counts as saved.
	/// </summary>
	private Color NonColor = new Color(0 , 0, 0, 0);
	private Color PreviousColorTxt = new Color(0 , 0, 0, 0);
	
	public void PressSpriteSize()
	{
		// Saves the scale before overwriting it so UnpressSpriteSize can restore it. Pressing
		// twice without an unpress saves the press scale itself, so the later unpress restores
		// SpriteSizePress.
		PreviousSpriteSize = PrimeiraImagem.transform.localScale;
		PrimeiraImagem.transform.localScale = SpriteSizePress;
	}
	
	public void UnpressSpriteSize()
	{
		// Example: a first press on an image at scale (1,1,1) saves (1,1,1), so the else branch
		// runs and unpress restores (1,1,1). If no press was ever made, the saved value is still
		// zero and SpriteSizeUnpress is used.
		if (PreviousSpriteSize.Equals(Vector3.zero))
		{
			PrimeiraImagem.transform.localScale = SpriteSizeUnpress;
		}
		else
		{
			PrimeiraImagem.transform.localScale = PreviousSpriteSize;
		}
	}

	
	
	public void SelectSpriteSize()
	{
		// Select and unselect write fixed scales and leave PreviousSpriteSize alone, so a later
		// unpress still restores whatever the last press saved.
		PrimeiraImagem.transform.localScale = SpriteSizeSelect;
	}
	
	public void UnselectSpriteSize()
	{
		PrimeiraImagem.transform.localScale = SpriteSizeUnselect;
	}

	/// <summary>
	/// Press and select use the "selected" location. Unpress and unselect use the "not selected"
	/// location.
	/// </summary>
	public void PressSpriteMove()
	{
		// anchoredPosition is measured relative to the RectTransform's anchors, so the configured
		// positions only mean what is intended under the anchor setup the object has in the scene.
		PrimeiraImagem.GetComponent<RectTransform> ().anchoredPosition = LugarDaImagemSelecionado;
	}

	public void UnpressSpriteMove()
	{
		PrimeiraImagem.GetComponent<RectTransform> ().anchoredPosition = 
			LugarDaImagemNaoSelecionado;
	}

	public void SelectSpriteMove()
	{
		PrimeiraImagem.GetComponent<RectTransform> ().anchoredPosition = 
			LugarDaImagemSelecionado;
	}

	public void UnselectSpriteMove()
	{
		PrimeiraImagem.GetComponent<RectTransform> ().anchoredPosition = 
			LugarDaImagemNaoSelecionado;
	}

	public void PressSprite()
	{
		// PreviousColor is shared with every other Press method that changes PrimeiraImagem, so
		// whichever of them ran last decides what UnpressSprite restores.
		PreviousColor = PrimeiraImagem.GetComponent<Image> ().color;
		PrimeiraImagem.GetComponent<Image> ().color = 
			 ColorPress;
	}
	
	public void UnpressSprite()
	{
		// Color32 equality compares the four bytes, so only a saved colour of exactly transparent
		// black selects the fallback colour.
		if (PreviousColor.Equals(NonColor32))
		{
		PrimeiraImagem.GetComponent<Image> ().color = 
			 ColorUnpress;
		}
		else
		{
			PrimeiraImagem.GetComponent<Image> ().color = 
				 PreviousColor;
		}
	}
	
	public void SelectSprite()
	{
		PrimeiraImagem.GetComponent<Image> ().color = 
			 ColorSelect;
	}
	
	public void UnselectSprite()
	{
		PrimeiraImagem.GetComponent<Image> ().color = 
			 ColorUnselect;
	}
	
	public void PressSizeText()
	{
		// Both colour and scale are saved here, but only the saved colour later decides whether
		// both are restored or both are replaced by the configured unpress values.
		PreviousColorTxt = Texto.GetComponent<Text> ().color;
		PreviousTextoSize = Texto.transform.localScale;
		Texto.GetComponent<Text> ().color = ColorPressTxt;

		Texto.transform.localScale = TamanhoDoTextoSelecionado;
	}
	
	public void UnpressSizeText()
	{
		// The branch tests only the text colour. The scale restored in the else branch is whatever
		// the last size-saving press stored, and it is still Vector3.zero if no such press has
		// run.
		if (PreviousColorTxt.Equals(NonColor))
		{
		Texto.GetComponent<Text> ().color = ColorUnpressTxt;
			
		Texto.transform.localScale = TamanhoDoTextoNaoSelecionado;
		}
		else
		{
			Texto.GetComponent<Text> ().color = PreviousColorTxt;
			Texto.transform.localScale = PreviousTextoSize;
		}
	}
	
	public void SelectSizeText()
	{
		Texto.GetComponent<Text> ().color = ColorSelectTxt;
		Texto.transform.localScale = TamanhoDoTextoSelecionado;
	}
	
	public void UnselectSizeText()
	{
		Texto.GetComponent<Text> ().color = ColorUnselectTxt;
		Texto.transform.localScale = TamanhoDoTextoNaoSelecionado;
	}
	
	public void PressSizeTextAndSprite()
	{
		// Image colour, text colour and text scale are each read before their own object is
		// changed, so the saved values are the ones from before this press.
		PreviousColor = PrimeiraImagem.GetComponent<Image> ().color;
		PrimeiraImagem.GetComponent<Image> ().color = 
			 ColorPress;
		
		PreviousColorTxt = Texto.GetComponent<Text> ().color;
		PreviousTextoSize = Texto.transform.localScale;
		
		Texto.GetComponent<Text> ().color = ColorPressTxt;
		
		Texto.transform.localScale = TamanhoDoTextoSelecionado;
	}

	public void UnpressSizeTextAndSprite()
	{
		// One check on the saved text colour decides for both objects, and the image's saved
		// colour is not tested. An image pressed while transparent black therefore gets that
		// colour back here rather than ColorUnpress.
		if (PreviousColorTxt.Equals(NonColor))
		{
			Texto.GetComponent<Text> ().color = ColorUnpressTxt;
			
			Texto.transform.localScale = TamanhoDoTextoNaoSelecionado;

			PrimeiraImagem.GetComponent<Image> ().color = 
				 ColorUnpress;
		}
		else
		{
			Texto.GetComponent<Text> ().color = PreviousColorTxt;
			
			Texto.transform.localScale = PreviousTextoSize;

			PrimeiraImagem.GetComponent<Image> ().color = 
				 PreviousColor;
		}
	}

	public void SelectSizeTextAndSprite()
	{
		Texto.GetComponent<Text> ().color = ColorSelectTxt;
		
		Texto.transform.localScale = TamanhoDoTextoSelecionado;

		PrimeiraImagem.GetComponent<Image> ().color = 
			 ColorSelect;
	}
	
	public void UnselectSizeTextAndSprite()
	{
		Texto.GetComponent<Text> ().color = ColorUnselectTxt;
		
		Texto.transform.localScale = TamanhoDoTextoNaoSelecionado;

		PrimeiraImagem.GetComponent<Image> ().color = 
			 ColorUnselect;
	}
	
	public void PressTextAndSprite()
	{
		// Unlike PressSizeTextAndSprite, this method neither saves nor changes the text scale;
		// only colours are involved.
		PreviousColor = PrimeiraImagem.GetComponent<Image> ().color;
		PrimeiraImagem.GetComponent<Image> ().color = 
			 ColorPress;
		
		PreviousColorTxt = Texto.GetComponent<Text> ().color;
		
		Texto.GetComponent<Text> ().color = ColorPressTxt;
	}

	public void UnpressTextAndSprite()
	{
		if (PreviousColorTxt.Equals(NonColor))
		{
			Texto.GetComponent<Text> ().color = ColorUnpressTxt;

			PrimeiraImagem.GetComponent<Image> ().color = 
					ColorUnpress;
		}
		else
		{
			Texto.GetComponent<Text> ().color = PreviousColorTxt;

			PrimeiraImagem.GetComponent<Image> ().color = 
					PreviousColor;
		}
	}

	public void SelectTextAndSprite()
	{
		Texto.GetComponent<Text> ().color = ColorSelectTxt;

		PrimeiraImagem.GetComponent<Image> ().color = 
					ColorSelect;
	}
	
	public void UnselectTextAndSprite()
	{
		Texto.GetComponent<Text> ().color = ColorUnselectTxt;

		PrimeiraImagem.GetComponent<Image> ().color = 
					ColorUnselect;
	}

	/// <summary>
	/// Only Texto's colour is saved. SegundoTexto gets the press colour, but its previous value is
	/// not kept.
	/// </summary>
	public void Press2TextAndSprite()
	{
		PreviousColor = PrimeiraImagem.GetComponent<Image> ().color;
		PrimeiraImagem.GetComponent<Image> ().color = 
			 ColorPress;
		
		PreviousColorTxt = Texto.GetComponent<Text> ().color;
		
		Texto.GetComponent<Text> ().color = ColorPressTxt;
		SegundoTexto.GetComponent<Text> ().color = ColorPressTxt;
	}
	
	public void Unpress2TextAndSprite()
	{
		if (PreviousColorTxt.Equals(NonColor))
		{
			Texto.GetComponent<Text> ().color = ColorUnpressTxt;
			SegundoTexto.GetComponent<Text> ().color = ColorUnpressTxt;

			PrimeiraImagem.GetComponent<Image> ().color = 
				 ColorUnpress;
		}
		else
		{
			Texto.GetComponent<Text> ().color = PreviousColorTxt;
			SegundoTexto.GetComponent<Text> ().color = ColorUnpressTxt;

			PrimeiraImagem.GetComponent<Image> ().color = 
				 PreviousColor;
		}
	}
	
	public void Select2TextAndSprite()
	{
		Texto.GetComponent<Text> ().color = ColorSelectTxt;
		SegundoTexto.GetComponent<Text> ().color = ColorUnpressTxt;

		PrimeiraImagem.GetComponent<Image> ().color = 
			 ColorSelect;
	}
	
	public void Unselect2TextAndSprite()
	{
		Texto.GetComponent<Text> ().color = ColorUnselectTxt;
		SegundoTexto.GetComponent<Text> ().color = ColorUnpressTxt;
		
		PrimeiraImagem.GetComponent<Image> ().color = 
			 ColorUnselect;
	}

	public void PressTextAnd2Sprite()
	{
		// Each image's colour goes into its own saved field, PreviousColor or
		// PreviousSegundaColor, before that image is overwritten.
		PreviousColor = PrimeiraImagem.GetComponent<Image> ().color;
		PrimeiraImagem.GetComponent<Image> ().color = 
			 ColorPress;
		
		PreviousSegundaColor = SegundaImagem.GetComponent<Image> ().color;
		SegundaImagem.GetComponent<Image> ().color = 
			 SegundaColorPress;
		
		PreviousColorTxt = Texto.GetComponent<Text> ().color;
		
		Texto.GetComponent<Text> ().color = ColorPressTxt;
	}

	public void UnpressTextAnd2Sprite()
	{
		// The branch is chosen by the saved text colour. If Texto was transparent black at press
		// time, both images get their configured unpress colours even though their own colours
		// were saved.
		if (PreviousColorTxt.Equals(NonColor))
		{
			Texto.GetComponent<Text> ().color = ColorUnpressTxt;
			
			PrimeiraImagem.GetComponent<Image> ().color = 
				 ColorUnpress;
			
			SegundaImagem.GetComponent<Image> ().color = 
				SegundaColorUnpress;
		}
		else
		{
			Texto.GetComponent<Text> ().color = PreviousColorTxt;

			PrimeiraImagem.GetComponent<Image> ().color = 
				 PreviousColor;
			
			SegundaImagem.GetComponent<Image> ().color = 
				PreviousSegundaColor;
		}
	}
	
	public void SelectTextAnd2Sprite()
	{
		Texto.GetComponent<Text> ().color = ColorSelectTxt;

		PrimeiraImagem.GetComponent<Image> ().color = 
			 ColorSelect;
		
		SegundaImagem.GetComponent<Image> ().color = 
			SegundaColorSelect;
	}
	
	public void UnselectTextAnd2Sprite()
	{
		Texto.GetComponent<Text> ().color = ColorUnselectTxt;
		
		PrimeiraImagem.GetComponent<Image> ().color = 
			 ColorUnselect;
		
		SegundaImagem.GetComponent<Image> ().color = 
			SegundaColorUnselect;
	}

	public void PressTextAnd3Sprite()
	{
		PreviousColor = PrimeiraImagem.GetComponent<Image> ().color;
		PrimeiraImagem.GetComponent<Image> ().color = 
			 ColorPress;
		
		PreviousSegundaColor = SegundaImagem.GetComponent<Image> ().color;
		SegundaImagem.GetComponent<Image> ().color = 
			 SegundaColorPress;
		
		TerceiraImagem.GetComponent<Image> ().color = 
			SegundaColorPress;
		
		PreviousColorTxt = Texto.GetComponent<Text> ().color;
		
		Texto.GetComponent<Text> ().color = ColorPressTxt;
	}
	
	public void UnpressTextAnd3Sprite()
	{
		if (PreviousColorTxt.Equals(NonColor))
		{
			Texto.GetComponent<Text> ().color = ColorUnpressTxt;
			
			PrimeiraImagem.GetComponent<Image> ().color = 
				 ColorUnpress;
			
			SegundaImagem.GetComponent<Image> ().color = 
				SegundaColorUnpress;
			
			TerceiraImagem.GetComponent<Image> ().color = 
				SegundaColorUnpress;
		}
		else
		{
			Texto.GetComponent<Text> ().color = PreviousColorTxt;
			
			PrimeiraImagem.GetComponent<Image> ().color = 
				 PreviousColor;
			
			SegundaImagem.GetComponent<Image> ().color = 
				PreviousSegundaColor;
			
			TerceiraImagem.GetComponent<Image> ().color = 
				PreviousSegundaColor;
		}
	}
	
	public void SelectTextAnd3Sprite()
	{
		Texto.GetComponent<Text> ().color = ColorSelectTxt;
		
		PrimeiraImagem.GetComponent<Image> ().color = 
			 ColorSelect;
		
		SegundaImagem.GetComponent<Image> ().color = 
			SegundaColorSelect;
		
		TerceiraImagem.GetComponent<Image> ().color = 
			SegundaColorSelect;
	}
	
	public void UnselectTextAnd3Sprite()
	{
		Texto.GetComponent<Text> ().color = ColorUnselectTxt;
		
		PrimeiraImagem.GetComponent<Image> ().color = 
			 ColorUnselect;
		
		SegundaImagem.GetComponent<Image> ().color = 
			SegundaColorUnselect;
		
		TerceiraImagem.GetComponent<Image> ().color = 
			SegundaColorUnselect;
	}

	public void PressTextAnd4Sprite()
	{
		PreviousColor = PrimeiraImagem.GetComponent<Image> ().color;
		PrimeiraImagem.GetComponent<Image> ().color = 
			 ColorPress;
		
		PreviousSegundaColor = SegundaImagem.GetComponent<Image> ().color;
		SegundaImagem.GetComponent<Image> ().color = 
			 SegundaColorPress;
		
		TerceiraImagem.GetComponent<Image> ().color = 
			SegundaColorPress;
		
		PreviousTerceiraColor = QuartaImagem.GetComponent<Image> ().color;
		QuartaImagem.GetComponent<Image> ().color = 
			TerceiraColorPress;
		
		PreviousColorTxt = Texto.GetComponent<Text> ().color;
		
		Texto.GetComponent<Text> ().color = ColorPressTxt;
	}
	
	public void UnpressTextAnd4Sprite()
	{
		if (PreviousColorTxt.Equals(NonColor))
		{
			Texto.GetComponent<Text> ().color = ColorUnpressTxt;
			
			PrimeiraImagem.GetComponent<Image> ().color = 
				 ColorUnpress;
			
			SegundaImagem.GetComponent<Image> ().color = 
				SegundaColorUnpress;
			
			TerceiraImagem.GetComponent<Image> ().color = 
				SegundaColorUnpress;
			
			QuartaImagem.GetComponent<Image> ().color = 
				TerceiraColorUnpress;
		}
		else
		{
			Texto.GetComponent<Text> ().color = PreviousColorTxt;
			
			PrimeiraImagem.GetComponent<Image> ().color = 
				 PreviousColor;
			
			SegundaImagem.GetComponent<Image> ().color = 
				PreviousSegundaColor;
			
			TerceiraImagem.GetComponent<Image> ().color = 
				PreviousSegundaColor;
			
			QuartaImagem.GetComponent<Image> ().color = 
				PreviousTerceiraColor;
		}
	}
	
	public void SelectTextAnd4Sprite()
	{
		Texto.GetComponent<Text> ().color = ColorSelectTxt;
		
		PrimeiraImagem.GetComponent<Image> ().color = 
			 ColorSelect;
		
		SegundaImagem.GetComponent<Image> ().color = 
			SegundaColorSelect;
		
		TerceiraImagem.GetComponent<Image> ().color = 
			SegundaColorSelect;
		
		QuartaImagem.GetComponent<Image> ().color = 
			TerceiraColorSelect;
	}
	
	public void UnselectTextAnd4Sprite()
	{
		Texto.GetComponent<Text> ().color = ColorUnselectTxt;
		
		PrimeiraImagem.GetComponent<Image> ().color = 
			 ColorUnselect;
		
		SegundaImagem.GetComponent<Image> ().color = 
			SegundaColorUnselect;
		
		TerceiraImagem.GetComponent<Image> ().color = 
			SegundaColorUnselect;
		
		QuartaImagem.GetComponent<Image> ().color = 
			TerceiraColorUnselect;
	}

	public void Press2Sprite()
	{
		// Same saving pattern as PressTextAnd2Sprite, but without touching the text.
		PreviousColor = PrimeiraImagem.GetComponent<Image> ().color;
		PrimeiraImagem.GetComponent<Image> ().color = 
			 ColorPress;
		
		PreviousSegundaColor = SegundaImagem.GetComponent<Image> ().color;
		SegundaImagem.GetComponent<Image> ().color = 
			 SegundaColorPress;
	}
	
	public void Unpress2Sprite()
	{
		// With no text involved, the first image's saved colour decides the branch for both
		// images, so SegundaImagem's saved colour is never tested.
		if (PreviousColor.Equals(NonColor32))
		{
			PrimeiraImagem.GetComponent<Image> ().color = 
				 ColorUnpress;
			
			SegundaImagem.GetComponent<Image> ().color = 
				SegundaColorUnpress;
		}
		else
		{
			PrimeiraImagem.GetComponent<Image> ().color = 
				 PreviousColor;
			
			SegundaImagem.GetComponent<Image> ().color = 
				PreviousSegundaColor;
		}
	}
	
	public void Select2Sprite()
	{
		PrimeiraImagem.GetComponent<Image> ().color = 
			 ColorSelect;
		
		SegundaImagem.GetComponent<Image> ().color = 
			SegundaColorSelect;
	}
	
	public void Unselect2Sprite()
	{
		PrimeiraImagem.GetComponent<Image> ().color = 
			 ColorUnselect;
		
		SegundaImagem.GetComponent<Image> ().color = 
			SegundaColorUnselect;
	}

	public void Press4Sprite()
	{
		PreviousColor = PrimeiraImagem.GetComponent<Image> ().color;
		PrimeiraImagem.GetComponent<Image> ().color = 
			 ColorPress;
		
		PreviousSegundaColor = SegundaImagem.GetComponent<Image> ().color;
		SegundaImagem.GetComponent<Image> ().color = 
			 SegundaColorPress;
		
		TerceiraImagem.GetComponent<Image> ().color = 
			TerceiraColorPress;
		
		PreviousTerceiraColor = QuartaImagem.GetComponent<Image> ().color;
		QuartaImagem.GetComponent<Image> ().color = 
			TerceiraColorPress;
	}
	
	public void Unpress4Sprite()
	{
		// As in Unpress2Sprite, the branch is chosen by the first image's saved colour.
		if (PreviousColor.Equals(NonColor32))
		{
			PrimeiraImagem.GetComponent<Image> ().color = 
				 ColorUnpress;
			
			SegundaImagem.GetComponent<Image> ().color = 
				SegundaColorUnpress;
			
			TerceiraImagem.GetComponent<Image> ().color = 
				TerceiraColorUnpress;
			
			QuartaImagem.GetComponent<Image> ().color = 
				TerceiraColorUnpress;
		}
		else
		{
			PrimeiraImagem.GetComponent<Image> ().color = 
				 PreviousColor;
			
			SegundaImagem.GetComponent<Image> ().color = 
				PreviousSegundaColor;
			
			TerceiraImagem.GetComponent<Image> ().color = 
				PreviousTerceiraColor;
			
			QuartaImagem.GetComponent<Image> ().color = 
				PreviousTerceiraColor;
		}
	}
	
	/// <summary>
	/// Select4Sprite and Unselect4Sprite apply fixed colours to all four images and leave every
	/// saved field untouched, so a pending unpress still restores the values from the last press.
	/// </summary>
	public void Select4Sprite()
	{
		PrimeiraImagem.GetComponent<Image> ().color = 
			 ColorSelect;
		
		SegundaImagem.GetComponent<Image> ().color = 
			SegundaColorSelect;
		
		TerceiraImagem.GetComponent<Image> ().color = 
			TerceiraColorSelect;
		
		QuartaImagem.GetComponent<Image> ().color = 
			TerceiraColorSelect;
	}
	
	public void Unselect4Sprite()
	{
		PrimeiraImagem.GetComponent<Image> ().color = 
			 ColorUnselect;
		
		SegundaImagem.GetComponent<Image> ().color = 
			SegundaColorUnselect;
		
		TerceiraImagem.GetComponent<Image> ().color = 
			TerceiraColorUnselect;
		
		QuartaImagem.GetComponent<Image> ().color = 
			TerceiraColorUnselect;
	}
}
