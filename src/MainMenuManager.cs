/*
 * Drives the menu and header UI for four tour categories by toggling GameObjects, swapping sprites
 * and copying background colors. The chosen category is kept in the PlayerPrefs string
 * "MenuPrincipal", which the SetMenu methods write and RecallLastMenu reads back, so the choice
 * survives scene loads. The SetMenu methods build the full menu only in the MainMenu scene.
 * Anywhere else, most of them store the category and load MainMenu, where Start calls
 * RecallLastMenu to rebuild the menu. The SetHud methods only recolor the header for scenes
 * outside the main menu and leave the stored choice alone.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenuManager : MonoBehaviour {
	/// <summary>
	/// Header background color used only by SetMenuMain; the category views copy the color of the
	/// matching back object instead.
	/// </summary>
	public Color32 FundoHudColor;
	public GameObject FundoHud,TextoHud,IconHud,ReturnHud,OptionHud,ToursBack,SunsetBack,TrailsBack,TransferesBack,HouseIcon;
	public Sprite ToursIcon,SunsetIcon,TrailsIcon,TransferesIcon,PaintHouse,NoPaintHouse;
	public Sprite Lua,Sol,MeioSoul;
	public GameObject MainMenu,Menu2Choise;
	public GameObject IconTrianguloEsquerda,IconTrianguloDireito,TextoDescricaoTrianguloEsquerda,TextoTempoTrianguloEsquerda,TextoDescricaoTrianguloDireito,TextoTempoTrianguloDireito;
	void Start () {
		RecallLastMenu();
	}

	/// <summary>
	/// Restores the UI from the stored category, depending on the active scene. In MainMenu, each
	/// of the five known values rebuilds its menu. In Transfers, the transfers header is shown
	/// whatever the value is. In every other scene except Contactos, the header follows the value.
	/// An empty or unknown value matches nothing and leaves the UI as the scene loaded it.
	/// </summary>
	public void RecallLastMenu(){
		if (SceneManager.GetActiveScene().name == "MainMenu") {
			if (PlayerPrefs.GetString("MenuPrincipal") == "Tours") {
				SetMenuTours ();
			} else if (PlayerPrefs.GetString("MenuPrincipal") == "Day & Night") {
				SetMenuSunset ();
			} else if (PlayerPrefs.GetString("MenuPrincipal") == "Trails") {
				SetMenuTrails ();
			} else if (PlayerPrefs.GetString("MenuPrincipal") == "Transfers") {
				SetMenuTransferes ();
			} else if (PlayerPrefs.GetString ("MenuPrincipal") == "Main Menu") {
				SetMenuMain ();
			}
		} else if (SceneManager.GetActiveScene ().name == "Transfers") {
			SetHudTransferes ();
		} else if (SceneManager.GetActiveScene ().name != "Contactos") {
			if (PlayerPrefs.GetString("MenuPrincipal") == "Tours") {
				SetHudTours ();
			} else if (PlayerPrefs.GetString("MenuPrincipal") == "Day & Night") {
				SetHudSunset ();
			} else if (PlayerPrefs.GetString("MenuPrincipal") == "Main Menu") {
				SetMenuMain();
			}else if (PlayerPrefs.GetString("MenuPrincipal") == "Trails") {
				SetHudTrails ();
			} 
		}
	}

	public void SetMenuTours(){
		if (SceneManager.GetActiveScene ().name == "MainMenu") {
			IconHud.SetActive(true);
			ReturnHud.SetActive(false);
			ToursBack.SetActive(true);
			SunsetBack.SetActive(false);
			TrailsBack.SetActive(false);
			TransferesBack.SetActive(false);
			MainMenu.SetActive(false);
			Menu2Choise.SetActive(true);
			// The header takes the background color of the category's back object, so changing
			// that object's Image color recolors both.
			FundoHud.GetComponent<Image>().color = ToursBack.GetComponent<Image>().color;
			IconHud.GetComponent<Image>().sprite = ToursIcon;
			TextoHud.GetComponent<Text>().text = "Tours";
			IconTrianguloEsquerda.GetComponent<Image>().sprite = Sol;
			IconTrianguloDireito.GetComponent<Image>().sprite = MeioSoul;
			TextoDescricaoTrianguloEsquerda.GetComponent<Text>().text = "Full Day Tour";
			TextoTempoTrianguloEsquerda.GetComponent<Text>().text = "8 Hours";
			TextoDescricaoTrianguloDireito.GetComponent<Text>().text = "Half Day Tour";
			TextoTempoTrianguloDireito.GetComponent<Text>().text = "4 Hours";
			HouseIcon.GetComponent<Image>().sprite = NoPaintHouse;
			// Saves the label just written, "Tours", which must stay identical to the strings that
			// RecallLastMenu and Oclick compare against; renaming the label would stop the menu
			// from being restored.
			PlayerPrefs.SetString("MenuPrincipal",TextoHud.GetComponent<Text>().text);
		} else {
			// From another scene, the category is stored first so that, after MainMenu loads, the
			// RecallLastMenu call in Start opens the Tours menu.
			PlayerPrefs.SetString("MenuPrincipal","Tours");
			SceneManager.LoadScene ("MainMenu");
		}
	}

	public void SetMenuSunset(){
		if (SceneManager.GetActiveScene ().name == "MainMenu") {
			IconHud.SetActive(true);
			ReturnHud.SetActive(false);
			ToursBack.SetActive(false);
			SunsetBack.SetActive(true);
			TrailsBack.SetActive(false);
			TransferesBack.SetActive(false);
			MainMenu.SetActive(false);
			Menu2Choise.SetActive(true);
			FundoHud.GetComponent<Image>().color = SunsetBack.GetComponent<Image>().color;
			IconHud.GetComponent<Image>().sprite = SunsetIcon;
			TextoHud.GetComponent<Text>().text = "Day & Night";
			IconTrianguloEsquerda.GetComponent<Image>().sprite = Sol;
			IconTrianguloDireito.GetComponent<Image>().sprite = Lua;
			TextoDescricaoTrianguloEsquerda.GetComponent<Text>().text = "Sunrise Tour";
			// In this view the left pair of text fields holds two tour names instead of a name and
			// a duration, and the right duration field is blanked.
			TextoTempoTrianguloEsquerda.GetComponent<Text>().text = "Sunset Tour";
			TextoDescricaoTrianguloDireito.GetComponent<Text>().text = "Typical Night";
			TextoTempoTrianguloDireito.GetComponent<Text>().text = string.Empty;
			HouseIcon.GetComponent<Image>().sprite = NoPaintHouse;
			PlayerPrefs.SetString("MenuPrincipal",TextoHud.GetComponent<Text>().text);
		} else {
			PlayerPrefs.SetString("MenuPrincipal","Day & Night");
			SceneManager.LoadScene ("MainMenu");
		}
	}

	public void SetMenuTrails(){
		if (SceneManager.GetActiveScene ().name == "MainMenu") {
			IconHud.SetActive(true);
			ReturnHud.SetActive(false);
			ToursBack.SetActive(false);
			SunsetBack.SetActive(false);
			TrailsBack.SetActive(true);
			TransferesBack.SetActive(false);
			MainMenu.SetActive(false);
			Menu2Choise.SetActive(true);
			FundoHud.GetComponent<Image>().color = TrailsBack.GetComponent<Image>().color;
			IconHud.GetComponent<Image>().sprite = TrailsIcon;
			TextoHud.GetComponent<Text>().text = "Trails";
			IconTrianguloEsquerda.GetComponent<Image>().sprite = Sol;
			IconTrianguloDireito.GetComponent<Image>().sprite = MeioSoul;
			TextoDescricaoTrianguloEsquerda.GetComponent<Text>().text = "Full Day Trails";
			TextoTempoTrianguloEsquerda.GetComponent<Text>().text = "8 Hours";
			TextoDescricaoTrianguloDireito.GetComponent<Text>().text = "Half Day Trails";
			TextoTempoTrianguloDireito.GetComponent<Text>().text = "4 Hours";
			HouseIcon.GetComponent<Image>().sprite = NoPaintHouse;
			PlayerPrefs.SetString("MenuPrincipal",TextoHud.GetComponent<Text>().text);
		} else {
			PlayerPrefs.SetString("MenuPrincipal","Trails");
			SceneManager.LoadScene ("MainMenu");
		}
	}

	/// <summary>
	/// Transfers has no two-choice panel, so Menu2Choise is hidden and the triangle texts are left
	/// as they were. Neither branch writes MenuPrincipal, so the previously stored category stays
	/// in place.
	/// </summary>
	public void SetMenuTransferes(){
		if (SceneManager.GetActiveScene ().name == "MainMenu") {
			IconHud.SetActive(true);
			ReturnHud.SetActive(false);
			ToursBack.SetActive(false);
			SunsetBack.SetActive(false);
			TrailsBack.SetActive(false);
			TransferesBack.SetActive(true);
			MainMenu.SetActive(false);
			Menu2Choise.SetActive(false);
			FundoHud.GetComponent<Image>().color = TransferesBack.GetComponent<Image>().color;
			IconHud.GetComponent<Image>().sprite = TransferesIcon;
			TextoHud.GetComponent<Text>().text = "Transfers";
			HouseIcon.GetComponent<Image>().sprite = NoPaintHouse;
		} else {
			SceneManager.LoadScene ("MainMenu");
		}
	}

	/// <summary>
	/// Returns to the category list: hides every back object and the icon, restores the default
	/// color and house sprite, and stores "Main Menu" so that RecallLastMenu and FuncaoReturn treat
	/// the app as being at the top level.
	/// </summary>
	public void SetMenuMain(){
		if (SceneManager.GetActiveScene ().name == "MainMenu") {
			ReturnHud.SetActive(false);
			ToursBack.SetActive(false);
			SunsetBack.SetActive(false);
			TrailsBack.SetActive(false);
			TransferesBack.SetActive(false);
			MainMenu.SetActive(true);
			Menu2Choise.SetActive(false);
			FundoHud.GetComponent<Image>().color = FundoHudColor;
			IconHud.SetActive(false);
			TextoHud.GetComponent<Text>().text = "MiniBus";
			HouseIcon.GetComponent<Image>().sprite = PaintHouse;
			PlayerPrefs.SetString("MenuPrincipal","Main Menu");
		} else {
			PlayerPrefs.SetString("MenuPrincipal","Main Menu");
			SceneManager.LoadScene ("MainMenu");
		}
	}

	/// <summary>
	/// Header-only variant for detail scenes: shows the return button with the category's color and
	/// icon, but leaves the menu panels, texts and PlayerPrefs untouched.
	/// </summary>
	public void SetHudTours(){
		IconHud.SetActive(true);
		ReturnHud.SetActive(true);
		ToursBack.SetActive(true);
		SunsetBack.SetActive(false);
		TrailsBack.SetActive(false);
		TransferesBack.SetActive(false);
		FundoHud.GetComponent<Image>().color = ToursBack.GetComponent<Image>().color;
		IconHud.GetComponent<Image>().sprite = ToursIcon;
	}

	public void SetHudSunset(){
		IconHud.SetActive(true);
		ReturnHud.SetActive(true);
		ToursBack.SetActive(false);
		SunsetBack.SetActive(true);
		TrailsBack.SetActive(false);
		TransferesBack.SetActive(false);
		FundoHud.GetComponent<Image>().color = SunsetBack.GetComponent<Image>().color;
		IconHud.GetComponent<Image>().sprite = SunsetIcon;
	}

	public void SetHudTrails(){
		IconHud.SetActive(true);
		ReturnHud.SetActive(true);
		ToursBack.SetActive(false);
		SunsetBack.SetActive(false);
		TrailsBack.SetActive(true);
		TransferesBack.SetActive(false);
		FundoHud.GetComponent<Image>().color = TrailsBack.GetComponent<Image>().color;
		IconHud.GetComponent<Image>().sprite = TrailsIcon;
	}

	/// <summary>
	/// RecallLastMenu calls this directly whenever the Transfers scene is active, whatever category
	/// is stored.
	/// </summary>
	public void SetHudTransferes(){
		IconHud.SetActive(true);
		ReturnHud.SetActive(true);
		ToursBack.SetActive(false);
		SunsetBack.SetActive(false);
		TrailsBack.SetActive(false);
		TransferesBack.SetActive(true);
		FundoHud.GetComponent<Image>().color = TransferesBack.GetComponent<Image>().color;
		IconHud.GetComponent<Image>().sprite = TransferesIcon;
	}
}
