/*
 * Handles all pointer and Escape input for the menus each frame. A press raycasts the point under
 * the pointer into layers 8, 9 and 10 in that order, keeps the first object hit along with its
 * name and layer, and shows its pressed look. While the pointer is held, the press is cancelled if
 * the pointer leaves the object; on release, the object's name picks the action. Layer 8 names
 * navigate through MainMenuManager or load scenes, layer 9 names open external links, and layer 10
 * objects are numbered list rows that open InfoMenu. Forward scene loads push the current scene
 * name onto the static ListaEcrans stack, and FuncaoReturn pops it to go back.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Oclick : MonoBehaviour {
	/// <summary>
	/// Static, so it survives scene loads; the setup block in Start runs once per application
	/// session, not once per scene.
	/// </summary>
	private static bool SetResolution = false;
	string NomeDoBotao;
	GameObject BotaoCarregado;

	int NumeroLayer=0;
	public GameObject MensagemSair;
	GameObject MensagemSairAux;
	float TempoMensagemSair; 
	bool VerificaMensagemSair = false;
	bool OnetimeMensagemSair = false;

	/// <summary>
	/// History of scene names, shared by every instance and kept across scene loads. A name is
	/// pushed just before each forward LoadScene and popped by FuncaoReturn; popping an empty Stack
	/// throws InvalidOperationException.
	/// </summary>
	public static Stack ListaEcrans = new Stack();

	public GameObject RalnebexLogoObj;
	GameObject RalnebexLogoObjAux;
	int ContadorRalnebex=0;
	bool RalnebexEmMovimeto = false;
	// Use this for initialization
	void Start () {
		ContadorRalnebex = 0;
		if(SetResolution == false){
			if (SceneManager.GetActiveScene ().name == "MainMenu") {
				PlayerPrefs.SetString("MenuPrincipal","Main Menu");
				// The push followed by Clear leaves the history empty, so the session starts at
				// the main menu with no back entries.
				ListaEcrans.Push(SceneManager.GetActiveScene ().name);
				TheMainMenuManager.SetMenuMain();
				ListaEcrans.Clear();

			}
			Screen.fullScreen = false;
			SetResolution = true;
		}

	}

	void Update () {
		
		if(Input.GetKeyDown(KeyCode.Escape)){
			FuncaoReturn();
		}

		// Countdown for the exit message shown by FuncaoReturn. It starts at 2.0 seconds; once it
		// drops to 1.2, a single 1.2-second fade to transparent begins; below zero, the message is
		// destroyed and the flag cleared. For example, a second Escape 0.5 s after the first still
		// finds the flag set and quits, while one after 2.5 s shows the message again.
		if (SceneManager.GetActiveScene ().name == "MainMenu" && VerificaMensagemSair == true) {
			if (TempoMensagemSair >= 0f) {
				if (TempoMensagemSair <= 1.2f) {
					if (OnetimeMensagemSair) {
						MensagemSairAux.transform.Find ("Fundo").GetComponent<Image> ().CrossFadeAlpha (0f, 1.2f, false);
						MensagemSairAux.transform.Find ("Texto").GetComponent<Text> ().CrossFadeAlpha (0f, 1.2f, false);
						OnetimeMensagemSair = false;
					}
				}
				TempoMensagemSair -= Time.deltaTime;
			} else {
				VerificaMensagemSair = false;
				Destroy (MensagemSairAux);
			}
		}

//ralnebex---------------------------------------------------->
		if(RalnebexEmMovimeto == true){
			// The logo instance is polled each frame and destroyed once it reports that its
			// animation has finished, which lets the next tap spawn it again.
			if(RalnebexLogoObjAux.GetComponent<RalnebexLogo>().AcabouAnimacao == true){
				Destroy(RalnebexLogoObjAux);
				RalnebexEmMovimeto = false;
			}
		}
//-------------------------------------------------------------<

		if (Input.GetMouseButtonDown (0)) {
			//hit 1
			bool Verificador = false;
			Vector3 PontoNoMundo = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, -20));
			// Mask 256 is 1<<8, so only layer 8 colliders are hit; the next two casts use 512
			// (layer 9) and 1024 (layer 10). Verificador makes the first layer that hits win, so a
			// layer 8 button takes priority over any layer 9 or 10 object under it.
			RaycastHit2D hit = Physics2D.Raycast (PontoNoMundo, transform.forward, 100f, 256);
			if (hit && Verificador == false) {
				Verificador = true;
				BotaoCarregado = hit.collider.gameObject;
				NomeDoBotao = BotaoCarregado.name;
				NumeroLayer=8;
				// Every object on these layers must carry a ChangeBack component, because the
				// result of GetComponent is used without a null check.
				BotaoCarregado.GetComponent<ChangeBack>().PressSpriteSize();
			}

			//hit 2
			hit = Physics2D.Raycast (PontoNoMundo, transform.forward, 100f, 512);
			if (hit && Verificador == false) {
				Verificador = true;
				BotaoCarregado = hit.collider.gameObject;
				BotaoCarregado.GetComponent<ChangeBack>().PressSpriteSize();
				NomeDoBotao = BotaoCarregado.name;
				NumeroLayer=9;
			}

			//hit 3
			hit = Physics2D.Raycast (PontoNoMundo, transform.forward, 100f, 1024);
			if (hit && Verificador==false) {
				Verificador = true;
				BotaoCarregado = hit.collider.gameObject;
				// Stores a band of 7 world units either side of the row's y at press time. If the
				// row reaches or passes either edge while held, for example moving from y 30 to
				// 37, the press is cancelled, so a row that shifts while held does not open on
				// release.
				LimiteDoBotaoSelecionadoMin = BotaoCarregado.GetComponent<Transform>().position.y-7f;
				LimiteDoBotaoSelecionadoMax = BotaoCarregado.GetComponent<Transform>().position.y+7f;
				BotaoCarregado.GetComponent<ChangeBack>().PressSpriteMove();
				NomeDoBotao = BotaoCarregado.name;
				NumeroLayer=10;
			}
		}

		// While the pointer is held, only the layer recorded at press is tested again. If the
		// pointer is over nothing, or over an object with a different name, the pressed look is
		// undone and NumeroLayer returns to 0, so the release branch below does nothing.
		if(Input.GetMouseButton(0)){
			//search the object under the finger and remove the pressed effect when it is left

				Vector3 sp = Input.mousePosition;
				sp.z = -20;
				Vector3 wp = Camera.main.ScreenToWorldPoint ( sp );
			if(NumeroLayer==8){
				RaycastHit2D hit = Physics2D.Raycast(wp, transform.forward, 100f, 256);
				//hit 1
				if ((hit.collider == null || hit.collider.gameObject.name != NomeDoBotao)) {
					BotaoCarregado.GetComponent<ChangeBack>().UnpressSpriteSize();
					NomeDoBotao = string.Empty;
					NumeroLayer=0;
				}
			} else if(NumeroLayer==9){
				RaycastHit2D hit = Physics2D.Raycast(wp, transform.forward, 100f, 512);
					//hit 2
				if ((hit.collider == null || hit.collider.gameObject.name != NomeDoBotao)) {
					BotaoCarregado.GetComponent<ChangeBack>().UnpressSpriteSize();
					NomeDoBotao = string.Empty;
					NumeroLayer=0;
				}
			}else if(NumeroLayer==10){
				RaycastHit2D hit = Physics2D.Raycast(wp, transform.forward, 100f, 1024);
				//hit 3
				if ((hit.collider == null || hit.collider.gameObject.name != NomeDoBotao || LimiteDoBotaoSelecionadoMax<=BotaoCarregado.GetComponent<Transform>().position.y || LimiteDoBotaoSelecionadoMin>=BotaoCarregado.GetComponent<Transform>().position.y) ) {
					BotaoCarregado.GetComponent<ChangeBack>().UnpressSpriteMove();
					NomeDoBotao = string.Empty;
					NumeroLayer=0;
				}
			}
		} 

		// Release acts only if a press is still live; the name of the pressed object selects the
		// action, and the name and layer are cleared afterwards so the next press starts fresh.
		if (Input.GetMouseButtonUp (0)) {
			if(NumeroLayer==8){
				BotaoCarregado.GetComponent<ChangeBack>().UnpressSpriteSize();
				if (NomeDoBotao == "Tour") {
						TheMainMenuManager.SetMenuTours();
				} else if (NomeDoBotao == "Sunset") {
						TheMainMenuManager.SetMenuSunset();
				} else if (NomeDoBotao == "Home") {
						TheMainMenuManager.SetMenuMain();
				} else if (NomeDoBotao == "Trails") {
						TheMainMenuManager.SetMenuTrails();
				} else if (NomeDoBotao == "Transfers") {
						// Skipped when the Transfers scene is already active; otherwise the
						// current scene is pushed so that Return comes back to it.
						if(SceneManager.GetActiveScene().name != "Transfers"){
							TheMainMenuManager.SetMenuTransferes();
							ListaEcrans.Push(SceneManager.GetActiveScene ().name);
							SceneManager.LoadScene ("Transfers");

						}
				} else if (NomeDoBotao == "ContatosHud") {
					ListaEcrans.Push(SceneManager.GetActiveScene ().name);
					SceneManager.LoadScene ("Contactos");
				} else if (NomeDoBotao == "ReturnHud") {
				FuncaoReturn();
				} else if(NomeDoBotao == "FullDayColision"){
					VerificaBaseDeDadosAChamarFullDay();
				} else if(NomeDoBotao == "HalfDayColision"){
					VerificaBaseDeDadosAChamarHalfDay();
				} else if(NomeDoBotao == "InfoDescripton"){
					TheCreateInfoMenu.SetDescription();
				}
				NomeDoBotao = string.Empty;
				NumeroLayer=0;
			}else if(NumeroLayer==9){
				BotaoCarregado.GetComponent<ChangeBack>().UnpressSpriteSize();
				// Layer 9 objects hand a phone, mail, web or app URL to the platform through
				// Application.OpenURL, without changing scene.
				if (NomeDoBotao == "MinibusPhone") {
					Application.OpenURL("tel:+10000000001");
				} else if (NomeDoBotao == "MinibusEmail") {
					Application.OpenURL("mailto:info@tour-operator.example?subject=");
				} else if (NomeDoBotao == "MinibusWeb") {
					Application.OpenURL("http://tour-operator.example/");
				} else if (NomeDoBotao == "MinibusFace") {
					Application.OpenURL("fb://page/0000000000000000");
				} else if (NomeDoBotao == "MinibusTwitter") {
					Application.OpenURL("twitter://user?screen_name=TourOperator");
				} else if (NomeDoBotao == "MinibusTripadvisor") {
					Application.OpenURL("https://www.tripadvisor.com.br/Attraction_Review-g000000-d0000000-Reviews-Tour_Operator.html");
				} else if(NomeDoBotao == "CyvatraPhone"){
					Application.OpenURL("tel:+10000000002");
				} else if(NomeDoBotao == "CyvatraEmail"){
					Application.OpenURL("mailto:info@software-studio.example?subject=");
				} else if(NomeDoBotao == "CyvatraWeb"){
					Application.OpenURL("http://www.software-studio.example");
				} else if(NomeDoBotao == "Ralnebex" && RalnebexEmMovimeto == false){
					RalnebexLogoObjAux = Instantiate(RalnebexLogoObj);
					RalnebexEmMovimeto = true;
				}
				NomeDoBotao = string.Empty;
				NumeroLayer=0;
			} else if(NumeroLayer==10){
				BotaoCarregado.GetComponent<ChangeBack>().UnpressSpriteMove();
				// Row objects are named by their row number; the name is parsed and stored as
				// LinhaSelecionada before InfoMenu loads. A name that is not an integer makes
				// int.Parse throw a FormatException.
				PlayerPrefs.SetInt("LinhaSelecionada",int.Parse(NomeDoBotao));
				ListaEcrans.Push(SceneManager.GetActiveScene ().name);
				SceneManager.LoadScene ("InfoMenu");
				NomeDoBotao = string.Empty;
				NumeroLayer=0;
			}
		}
	}

	/// <summary>
	/// Maps the stored category to the table name saved in TabelaSelecionada before ScroolMenu
	/// loads: Tours to ToursFullDay, Trails to LevadasFullDay, Day &amp; Night to SunsetESunrise.
	/// Any other category leaves the previous table value in place, but the scene still loads.
	/// </summary>
	void VerificaBaseDeDadosAChamarFullDay(){
		if(PlayerPrefs.GetString("MenuPrincipal") == "Tours"){
			PlayerPrefs.SetString("TabelaSelecionada","ToursFullDay");
		} else if(PlayerPrefs.GetString("MenuPrincipal") == "Trails"){
			PlayerPrefs.SetString("TabelaSelecionada","LevadasFullDay");
		} else if(PlayerPrefs.GetString("MenuPrincipal") == "Day & Night"){
			PlayerPrefs.SetString("TabelaSelecionada","SunsetESunrise");
		}
		ListaEcrans.Push(SceneManager.GetActiveScene ().name);
		SceneManager.LoadScene("ScroolMenu");
	}

	/// <summary>
	/// Same mapping for the half-day button, choosing ToursHalfDay, LevadasHalfDay or NoiteTipica.
	/// </summary>
	void VerificaBaseDeDadosAChamarHalfDay(){
		if(PlayerPrefs.GetString("MenuPrincipal") == "Tours"){
			PlayerPrefs.SetString("TabelaSelecionada","ToursHalfDay");
		} else if(PlayerPrefs.GetString("MenuPrincipal") == "Trails"){
			PlayerPrefs.SetString("TabelaSelecionada","LevadasHalfDay");
		} else if(PlayerPrefs.GetString("MenuPrincipal") == "Day & Night"){
			PlayerPrefs.SetString("TabelaSelecionada","NoiteTipica");
		}
		ListaEcrans.Push(SceneManager.GetActiveScene ().name);
		SceneManager.LoadScene("ScroolMenu");
	}

	public GameObject HudmanagerGame;
	public MainMenuManager TheMainMenuManager;
	public CreateInfoMenu TheCreateInfoMenu;

	bool VerificaSeSaioDaZonaDoBotao = false;
	float LimiteDoBotaoSelecionadoMin=0;
	float LimiteDoBotaoSelecionadoMax=0;

	/// <summary>
	/// Back action for both Escape and the ReturnHud button. At the top level of MainMenu, the
	/// first call shows the exit message and a second call while it is still showing quits. Inside
	/// a category it returns to the list: SetMenuMain stores "Main Menu", so the following
	/// RecallLastMenu takes that branch again. In any other scene it loads the most recently pushed
	/// scene name.
	/// </summary>
	void FuncaoReturn(){
		if (SceneManager.GetActiveScene ().name == "MainMenu") {
			if (PlayerPrefs.GetString ("MenuPrincipal") == "Main Menu") {
				if (VerificaMensagemSair == true) {
					Application.Quit();
				} else {
					VerificaMensagemSair = true;
					TempoMensagemSair = 2.0f;
					// The message is parented to the HUD without keeping its world position, then
					// stretched to its anchors with a zero size delta and placed 125 units below
					// its anchor reference point.
					MensagemSairAux = Instantiate (MensagemSair);
					MensagemSairAux.transform.SetParent (HudmanagerGame.transform, false);
					MensagemSairAux.GetComponent<RectTransform> ().sizeDelta = Vector2.zero;
					MensagemSairAux.GetComponent<RectTransform> ().anchoredPosition = Vector2.zero;
					MensagemSairAux.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0f, -125f);
					OnetimeMensagemSair = true;
				}
			} else {
				TheMainMenuManager.SetMenuMain();
				TheMainMenuManager.RecallLastMenu();
			}
		} else {
			SceneManager.LoadScene (ListaEcrans.Pop ().ToString ());
		}
	}
}
