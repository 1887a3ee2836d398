// The scenes, built in code when each loads, as Unity would load them from the project: the
// objects with the names, layers and components the scripts use, and their inspector fields.
// Layer 8: HUD and menu buttons; 9: contact buttons; 10: list cards.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds in code the objects each scene needs. Prefabs runs once and parks the shared templates in
/// a scene of their own. Build then runs with each loading scene's name: it always makes the HUD
/// first through Hud and ends with Controlo, which hands the HUD and two templates to a new Oclick.
/// Prefabs must therefore run before the first Build, or the lists and Oclick get null templates.
/// Everything rests on Objeto, which places a named object relative to its parent; Imagem and Texto
/// add one graphic, Botao adds a collider and press effect, and Cartao and Aba combine these.
/// </summary>
static class Cenas {
	static readonly Color32 Branco = new Color32(255, 255, 255, 255);
	static readonly Color32 Preto = new Color32(0, 0, 0, 255);
	static readonly Color32 Cinzento = new Color32(192, 192, 192, 255);

	/// <summary>
	/// Set by Prefabs and read by every later Build; being static, one set of templates serves all
	/// scenes.
	/// </summary>
	static GameObject Tour, Levadas, LinhaObj, MensagemSair, Logo;

	/// <summary>
	/// The prefabs, kept in a scene of their own so that they get no frames and outlive scene loads.
	/// </summary>
	public static void Prefabs() {
		Scene prefabs = SceneManager.CreateScene("Prefabs");
		Tour = Cartao("Tour", false);
		Levadas = Cartao("Levadas", true);
		// Row template with three blank texts: a title at x -300 and two columns at 150 and 350.
		LinhaObj = Objeto("Linha", null, 0f, 0f);
		Texto("Titulo", LinhaObj.transform, -300f, 0f, "");
		Texto("Passageiros2e4", LinhaObj.transform, 150f, 0f, "");
		Texto("Passageiros5e8", LinhaObj.transform, 350f, 0f, "");
		MensagemSair = Objeto("MensagemSair", null, 0f, 0f);
		Imagem("Fundo", MensagemSair.transform, 0f, 0f, new Color32(0, 0, 0, 200), null);
		// Texto makes text black, so this label is turned white to show on the dark backdrop
		// (alpha 200).
		Texto("Texto", MensagemSair.transform, 0f, 0f, "Press back again to exit").color = Branco;
		Logo = Imagem("RalnebexLogo", null, 0f, 0f, Branco, Icone("Ralnebex")).gameObject;
		Logo.AddComponent<RalnebexLogo>();
		// Only the roots are moved; their children go with them.
		foreach (GameObject prefab in new[] { Tour, Levadas, LinhaObj, MensagemSair, Logo }) {
			SceneManager.MoveGameObjectToScene(prefab, prefabs);
		}
	}

	public static void Build(string cena) {
		// Only the Contactos scene is titled "Contacts"; every other scene, the main menu
		// included, is titled "MiniBus".
		MainMenuManager hud = Hud(cena == "Contactos" ? "Contacts" : "MiniBus");
		Oclick oclick;
		// Four names get their own layout; any other name, Contactos or a misspelling alike, falls
		// through to the contact grid.
		if (cena == "MainMenu") {
			GameObject principal = Objeto("MainMenu", null, 540f, 1000f);
			Texto("Bemvindo", principal.transform, 0f, 0f, "Tours, trails and transfers in Madeira");
			GameObject escolha = Objeto("Menu2Choise", null, 540f, 1000f);
			// Each half is 500 wide, at x -270 and 270, so they span -520 to -20 and 20 to 520,
			// leaving a 40-unit gap in the middle.
			Botao("FullDayColision", escolha.transform, 8, -270f, 0f, 500f, 400f, null);
			Botao("HalfDayColision", escolha.transform, 8, 270f, 0f, 500f, 400f, null);
			hud.IconTrianguloEsquerda = Imagem("IconTrianguloEsquerda", escolha.transform, -270f, 120f, Branco, null).gameObject;
			hud.IconTrianguloDireito = Imagem("IconTrianguloDireito", escolha.transform, 270f, 120f, Branco, null).gameObject;
			hud.TextoDescricaoTrianguloEsquerda = Texto("TextoDescricaoTrianguloEsquerda", escolha.transform, -270f, -60f, "").gameObject;
			hud.TextoTempoTrianguloEsquerda = Texto("TextoTempoTrianguloEsquerda", escolha.transform, -270f, -120f, "").gameObject;
			hud.TextoDescricaoTrianguloDireito = Texto("TextoDescricaoTrianguloDireito", escolha.transform, 270f, -60f, "").gameObject;
			hud.TextoTempoTrianguloDireito = Texto("TextoTempoTrianguloDireito", escolha.transform, 270f, -120f, "").gameObject;
			// The choice panel starts hidden, so GameObject.Find cannot reach it or its children
			// until it is activated.
			escolha.SetActive(false);
			hud.MainMenu = principal;
			hud.Menu2Choise = escolha;
			oclick = Controlo(hud);
		} else if (cena == "ScroolMenu") {
			// In both lists the first-object offset is minus half the spacing: -75 for 150 here,
			// -50 for 100 in Transfers.
			CreateScroll lista = Objeto("Lista", null, 0f, 0f).AddComponent<CreateScroll>();
			lista.Tour = Tour;
			lista.Levadas = Levadas;
			lista.Scroll = Objeto("Scroll", null, 540f, 1500f);
			// The list gets the HUD's own title object, so it can rewrite the bar's text.
			lista.TextoTituloHud = hud.TextoHud;
			lista.DistaciaDoLimiteDoScroll = 150f;
			lista.DistaciaDosObjectos = 150f;
			lista.InicioDoLimiteDoScrollY = 150f;
			lista.InicioDosObjectosY = -75f;
			lista.NoSprite = Icone("NoSprite");
			oclick = Controlo(hud);
		} else if (cena == "InfoMenu") {
			// Oclick is made before the Info objects, then given the CreateInfoMenu that InfoMenu
			// returns.
			oclick = Controlo(hud);
			oclick.TheCreateInfoMenu = InfoMenu(hud);
		} else if (cena == "Transfers") {
			CreateTransferes lista = Objeto("Lista", null, 0f, 0f).AddComponent<CreateTransferes>();
			lista.LinhaObj = LinhaObj;
			lista.Scroll = Objeto("Scroll", null, 540f, 1000f);
			lista.TextoTituloHud = hud.TextoHud;
			lista.HudFundo = hud.FundoHud;
			// Cover at y 1500, description panel at 1250 and list at 1000 stack down the screen
			// beneath the bar at 1850.
			lista.ImagemCapa = Imagem("ImagemCapa", null, 540f, 1500f, Branco, null).gameObject;
			lista.DescricaoFundo = Imagem("DescricaoFundo", null, 540f, 1250f, Branco, null).gameObject;
			// The text is a child of its panel at 0,0, so it sits on the panel's centre and moves
			// with it.
			lista.DescricaoTexto = Texto("DescricaoTexto", lista.DescricaoFundo.transform, 0f, 0f, "").gameObject;
			lista.DistaciaDoLimiteDoScroll = 100f;
			lista.DistaciaDosObjectos = 100f;
			lista.InicioDoLimiteDoScrollY = 100f;
			lista.InicioDosObjectosY = -50f;
			oclick = Controlo(hud);
		} else {
			// Ten buttons in rows of four: x = 180 + 240 * (i % 4), y = 1500 - 250 * (i / 4) with
			// integer division. For i = 9, x = 420 and y = 1000, so the last row holds two. Each
			// button shows the icon named after it.
			string[] contactos = { "MinibusPhone", "MinibusEmail", "MinibusWeb", "MinibusFace", "MinibusTwitter", "MinibusTripadvisor", "CyvatraPhone", "CyvatraEmail", "CyvatraWeb", "Ralnebex" };
			for (int i = 0; i < contactos.Length; i++) {
				Botao(contactos[i], null, 9, 180f + 240f * (i % 4), 1500f - 250f * (i / 4), 200f, 200f, Icone(contactos[i]));
			}
			oclick = Controlo(hud);
		}
	}

	/// <summary>
	/// The HUD of every scene: the top bar with its title, icon, return, home and contacts buttons,
	/// and the bottom bar with the four menus, each with its coloured back panel.
	/// </summary>
	static MainMenuManager Hud(string titulo) {
		GameObject raiz = Objeto("Hud", null, 0f, 0f);
		Transform t = raiz.transform;
		MainMenuManager hud = raiz.AddComponent<MainMenuManager>();
		hud.FundoHudColor = new Color32(40, 40, 40, 255);
		// Bar and title share the point 540,1850, so the title lies on the bar; the icon sits on
		// the same row at x 200, hidden.
		hud.FundoHud = Imagem("FundoHud", t, 540f, 1850f, hud.FundoHudColor, null).gameObject;
		hud.TextoHud = Texto("TextoHud", t, 540f, 1850f, titulo).gameObject;
		hud.IconHud = Imagem("IconHud", t, 200f, 1850f, Branco, null).gameObject;
		hud.IconHud.SetActive(false);
		// Return at x 60, contacts at 900 and home at 1020, each 100 by 100 on the bar.
		hud.ReturnHud = Botao("ReturnHud", t, 8, 60f, 1850f, 100f, 100f, Icone("Return"));
		hud.PaintHouse = Icone("PaintHouse");
		hud.NoPaintHouse = Icone("NoPaintHouse");
		// Both house sprites are stored on the HUD; the home button starts with PaintHouse.
		hud.HouseIcon = Botao("Home", t, 8, 1020f, 1850f, 100f, 100f, hud.PaintHouse);
		// The contacts button is not kept in any field.
		Botao("ContatosHud", t, 8, 900f, 1850f, 100f, 100f, Icone("Contacts"));
		hud.ToursIcon = Icone("ToursIcon");
		hud.SunsetIcon = Icone("SunsetIcon");
		hud.TrailsIcon = Icone("TrailsIcon");
		hud.TransferesIcon = Icone("TransferesIcon");
		hud.Sol = Icone("Sol");
		hud.Lua = Icone("Lua");
		hud.MeioSoul = Icone("MeioSoul");
		// Tab centres 135, 405, 675 and 945 are 270 apart and each tab is 260 wide, so neighbours
		// are 10 apart. Each field receives the tab's hidden back panel, not its button.
		hud.ToursBack = Aba("Tour", "ToursBack", t, 135f, hud.ToursIcon, new Color32(26, 140, 200, 255));
		hud.SunsetBack = Aba("Sunset", "SunsetBack", t, 405f, hud.SunsetIcon, new Color32(240, 130, 30, 255));
		hud.TrailsBack = Aba("Trails", "TrailsBack", t, 675f, hud.TrailsIcon, new Color32(50, 150, 70, 255));
		hud.TransferesBack = Aba("Transfers", "TransferesBack", t, 945f, hud.TransferesIcon, new Color32(130, 80, 170, 255));
		return hud;
	}

	static GameObject Aba(string nome, string fundo, Transform hud, float x, Sprite icone, Color32 cor) {
		GameObject botao = Botao(nome, hud, 8, x, 70f, 260f, 120f, icone);
		// The panel is a child of the button at its centre, so it follows the button; it starts
		// inactive.
		GameObject painel = Imagem(fundo, botao.transform, 0f, 0f, cor, null).gameObject;
		painel.SetActive(false);
		return painel;
	}

	static Oclick Controlo(MainMenuManager hud) {
		// Each scene gets a camera and Oclick of its own, while the exit message and logo are the
		// shared templates from Prefabs.
		Objeto("Main Camera", null, 0f, 0f).AddComponent<Camera>();
		Oclick oclick = Objeto("Oclick", null, 0f, 0f).AddComponent<Oclick>();
		oclick.MensagemSair = MensagemSair;
		oclick.RalnebexLogoObj = Logo;
		oclick.HudmanagerGame = hud.gameObject;
		oclick.TheMainMenuManager = hud;
		return oclick;
	}

	static CreateInfoMenu InfoMenu(MainMenuManager hud) {
		CreateInfoMenu info = Objeto("Info", null, 0f, 0f).AddComponent<CreateInfoMenu>();
		info.FundoDoHud = hud.FundoHud;
		info.TextoTituloHud = hud.TextoHud;
		info.CenaDoHud = Imagem("CenaDoHud", null, 540f, 1750f, Branco, null).gameObject;
		info.ImagemCapa = Imagem("ImagemCapa", null, 540f, 1450f, Branco, null).gameObject;
		info.InfoI = Icone("InfoI");
		info.ResumeI = Icone("ResumeI");
		// The info button sits at the banner's right end (x 980, y 1750) and starts with the InfoI
		// sprite; ResumeI is stored beside it.
		info.ButtonInfo = Botao("InfoDescripton", null, 8, 980f, 1750f, 100f, 100f, info.InfoI);

		info.InfoTours = Objeto("InfoTours", null, 540f, 900f);
		info.Description = Objeto("Description", info.InfoTours.transform, 0f, 0f);
		info.DescricaoObjFundo = Imagem("DescricaoFundo", info.Description.transform, 0f, 0f, Branco, null).gameObject;
		info.DescricaoObj = Texto("DescricaoTexto", info.DescricaoObjFundo.transform, 0f, 0f, "").gameObject;

		info.InfoLevadas = Objeto("InfoLevadas", null, 540f, 900f);
		Transform levadas = info.InfoLevadas.transform;
		info.TituloLevadas = Texto("TituloLevadas", levadas, 0f, 350f, "").gameObject;
		info.LabelRoute = Texto("LabelRoute", levadas, 0f, 290f, "").gameObject;
		info.LabelAltitude = Texto("LabelAltitude", levadas, 0f, 230f, "").gameObject;
		info.StartObj = Texto("Start", levadas, -300f, 170f, "").gameObject;
		info.EndObj = Texto("End", levadas, 300f, 170f, "").gameObject;
		info.DistanciaObj = Texto("Distancia", levadas, -300f, 110f, "").gameObject;
		info.DuracaoObj = Texto("Duracao", levadas, 0f, 110f, "").gameObject;
		info.MinObj = Texto("Min", levadas, -300f, 50f, "").gameObject;
		info.MaxObj = Texto("Max", levadas, 300f, 50f, "").gameObject;
		// The three markers are 60 apart, at x 240, 300 and 360, on the row (y 110) of distance
		// and duration.
		info.Montain1Obj = Imagem("Montain1", levadas, 240f, 110f, Branco, null).gameObject;
		info.Montain2Obj = Imagem("Montain2", levadas, 300f, 110f, Branco, null).gameObject;
		info.Montain3Obj = Imagem("Montain3", levadas, 360f, 110f, Branco, null).gameObject;
		info.DescricaoLevadasObjFundo = Imagem("DescricaoLevadasFundo", levadas, 0f, -150f, Branco, null).gameObject;
		info.DescricaoLevadasTxt = Texto("DescricaoLevadasTxt", info.DescricaoLevadasObjFundo.transform, 0f, 0f, "").gameObject;

		info.Resume = Objeto("Resume", null, 540f, 400f);
		// Two galleries share the Resume point: one with a cover photo and one without, six photos
		// each.
		info.ScroolWithCape = Objeto("ScroolWithCape", info.Resume.transform, 0f, 0f);
		info.ScroolWithCapeImageCape = Foto("FotoCapa", info.ScroolWithCape, -1);
		info.ScroolWithCapeImage1 = Foto("Foto1", info.ScroolWithCape, 0);
		info.ScroolWithCapeImage2 = Foto("Foto2", info.ScroolWithCape, 1);
		info.ScroolWithCapeImage3 = Foto("Foto3", info.ScroolWithCape, 2);
		info.ScroolWithCapeImage4 = Foto("Foto4", info.ScroolWithCape, 3);
		info.ScroolWithCapeImage5 = Foto("Foto5", info.ScroolWithCape, 4);
		info.ScroolWithCapeImage6 = Foto("Foto6", info.ScroolWithCape, 5);
		info.ScroolNoCape = Objeto("ScroolNoCape", info.Resume.transform, 0f, 0f);
		info.ScroolNoCapeImage1 = Foto("Foto1", info.ScroolNoCape, 0);
		info.ScroolNoCapeImage2 = Foto("Foto2", info.ScroolNoCape, 1);
		info.ScroolNoCapeImage3 = Foto("Foto3", info.ScroolNoCape, 2);
		info.ScroolNoCapeImage4 = Foto("Foto4", info.ScroolNoCape, 3);
		info.ScroolNoCapeImage5 = Foto("Foto5", info.ScroolNoCape, 4);
		info.ScroolNoCapeImage6 = Foto("Foto6", info.ScroolNoCape, 5);
		return info;
	}

	static GameObject Foto(string nome, GameObject galeria, int lugar) {
		// Photos are 200 apart along x: places 0 to 5 give 0 to 1000, and the cover's -1 gives
		// -200, left of the first.
		return Imagem(nome, galeria.transform, 200f * lugar, 0f, Branco, null).gameObject;
	}

	/// <summary>
	/// A list card: the cover, the strip on the right, and the button that sinks while pressed,
	/// with the title and, on trail cards, distance, duration and three difficulty markers.
	/// </summary>
	static GameObject Cartao(string nome, bool levada) {
		GameObject cartao = Objeto(nome, null, 0f, 0f);
		cartao.layer = 10;
		// Layer and the 1000 by 140 collider are on the card root, so a touch anywhere inside that
		// box hits the card, not only the button.
		cartao.AddComponent<BoxCollider2D>().size = new Vector2(1000f, 140f);
		Imagem("Capa", cartao.transform, -380f, 0f, Branco, null);
		GameObject botao = Imagem("Botao", cartao.transform, 0f, 0f, Branco, null).gameObject;
		// The title is a child of the button image, so it moves with it when pressed.
		Texto("Titulo", botao.transform, 0f, 40f, "");
		Imagem("RetalhoDireita", cartao.transform, 480f, 0f, Cinzento, null);
		// Only the Levadas template gets these; the Tour template has cover, button, title and
		// strip only.
		if (levada) {
			Texto("DistanceTxt", Objeto("Distance", botao.transform, -200f, -30f).transform, 0f, 0f, "");
			Texto("DurationTxt", Objeto("Duration", botao.transform, 0f, -30f).transform, 0f, 0f, "");
			Transform dificuldade = Objeto("Difficult", botao.transform, 200f, -30f).transform;
			Imagem("DifficultImage1", dificuldade, -40f, 0f, Cinzento, null);
			Imagem("DifficultImage2", dificuldade, 0f, 0f, Cinzento, null);
			Imagem("DifficultImage3", dificuldade, 40f, 0f, Cinzento, null);
		}
		// Cards sink instead of shrinking: ChangeBack gets position offsets, moving the button
		// image 5 units down while pressed, where Botao buttons get scales.
		ChangeBack pressao = cartao.AddComponent<ChangeBack>();
		pressao.PrimeiraImagem = botao;
		pressao.LugarDaImagemSelecionado = new Vector2(0f, -5f);
		pressao.LugarDaImagemNaoSelecionado = Vector2.zero;
		return cartao;
	}

	/// <summary>
	/// A button: its image shrinks while pressed.
	/// </summary>
	static GameObject Botao(string nome, Transform pai, int layer, float x, float y, float largura, float altura, Sprite sprite) {
		// The image object is the button itself: it carries the layer, collider and ChangeBack,
		// and PrimeiraImagem points back at it.
		GameObject botao = Imagem(nome, pai, x, y, Branco, sprite).gameObject;
		botao.layer = layer;
		botao.AddComponent<BoxCollider2D>().size = new Vector2(largura, altura);
		ChangeBack pressao = botao.AddComponent<ChangeBack>();
		pressao.PrimeiraImagem = botao;
		// Pressed buttons go to 90% in x and y; z stays 1.
		pressao.SpriteSizePress = new Vector3(0.9f, 0.9f, 1f);
		pressao.SpriteSizeUnpress = Vector3.one;
		return botao;
	}

	static GameObject Objeto(string nome, Transform pai, float x, float y) {
		GameObject obj = new GameObject(nome);
		if (pai != null) {
			// With worldPositionStays false the local values are kept, and the next line sets the
			// position relative to the parent; with no parent, x and y are the root's own
			// position.
			obj.transform.SetParent(pai, false);
		}
		obj.transform.localPosition = new Vector3(x, y, 0f);
		return obj;
	}

	static Image Imagem(string nome, Transform pai, float x, float y, Color32 cor, Sprite sprite) {
		Image imagem = Objeto(nome, pai, x, y).AddComponent<Image>();
		imagem.color = cor;
		// The sprite may be null; only Icone results give one.
		imagem.sprite = sprite;
		return imagem;
	}

	static Text Texto(string nome, Transform pai, float x, float y, string texto) {
		Text componente = Objeto(nome, pai, x, y).AddComponent<Text>();
		componente.text = texto;
		componente.color = Preto;
		return componente;
	}

	/// <summary>
	/// Blank placeholder art, named for what it shows.
	/// </summary>
	static Sprite Icone(string nome) {
		// Each call makes a new texture and sprite, even for a name already used, so every Build
		// makes fresh icons. The rect covers the whole 64 by 64 texture, with the pivot at its
		// centre.
		Sprite sprite = Sprite.Create(new Texture2D(64, 64), new Rect(0f, 0f, 64f, 64f), new Vector2(0.5f, 0.5f));
		// The name is what Program's show command prints for an Image's sprite.
		sprite.name = nome;
		return sprite;
	}
}
