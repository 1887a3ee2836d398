/*
 * Drives the whole app through Player, which runs a script of commands (tap, press, move, release,
 * back, wait, show) and returns the printed output. As the assertions show, that output holds a
 * "scene Name" line for each load, the OpenURL lines and a final quit line. Ecras splits it into
 * one dump per show; a dump starts with the scene name and lists each object as "Name at x,y" with
 * its sprite, colour, text and scale. Linha picks out the line of a named object, so the
 * assertions are substring matches on those dumps.
 */
using System.Linq;
using Xunit;
using static Unity;

/// <summary>
/// The jobs of the app, each through the player as a user would drive it.
/// </summary>
public class PlayerTests {

	[Fact]
	public void MainMenuChoicesSetTheHudAndAreRecalled() {
		// After the Trails full-day list, back returns to the main menu, and the third dump shows
		// the Trails choice still on the HUD.
		string[] ecras = Ecras(Player("tap Sunset", "show", "tap Home", "show", "tap Trails", "tap FullDayColision", "back", "show"));

		Assert.Contains("text \"Day & Night\"", Linha(ecras[0], "TextoHud"));
		Assert.Contains("sprite SunsetIcon", Linha(ecras[0], "IconHud"));
		// Colours appear as comma-joined bytes, the format of the Color32 ToString.
		Assert.Contains("color 240,130,30,255", Linha(ecras[0], "FundoHud"));
		Assert.Contains("sprite NoPaintHouse", Linha(ecras[0], "Home"));
		Assert.Contains("text \"Sunrise Tour\"", Linha(ecras[0], "TextoDescricaoTrianguloEsquerda"));
		Assert.Contains("text \"Sunset Tour\"", Linha(ecras[0], "TextoTempoTrianguloEsquerda"));
		Assert.Contains("text \"Typical Night\"", Linha(ecras[0], "TextoDescricaoTrianguloDireito"));
		Assert.Contains("text \"\"", Linha(ecras[0], "TextoTempoTrianguloDireito"));
		Assert.Contains("sprite Lua", Linha(ecras[0], "IconTrianguloDireito"));
		// The leading newline matches an object line called MainMenu, not the scene name that
		// opens the dump. With Sunset chosen that object is absent; after Home it is back and
		// Menu2Choise is gone.
		Assert.DoesNotContain("\nMainMenu", ecras[0]);

		Assert.Contains("text \"MiniBus\"", Linha(ecras[1], "TextoHud"));
		Assert.Contains("color 40,40,40,255", Linha(ecras[1], "FundoHud"));
		Assert.Contains("sprite PaintHouse", Linha(ecras[1], "Home"));
		Assert.Contains("\nMainMenu", ecras[1]);
		Assert.DoesNotContain("Menu2Choise", ecras[1]);
		Assert.DoesNotContain("IconHud", ecras[1]);

		Assert.StartsWith("MainMenu", ecras[2]);
		Assert.Contains("text \"Trails\"", Linha(ecras[2], "TextoHud"));
		Assert.Contains("text \"Full Day Trails\"", Linha(ecras[2], "TextoDescricaoTrianguloEsquerda"));
		// The main menu has no return button. Compare the ScroolMenu dump of the next test, which
		// has one.
		Assert.DoesNotContain("ReturnHud", ecras[2]);
	}

	[Fact]
	public void OtherScenesShowTheReturnButtonAndTheMenusHudButContactsStaysAsLaidOut() {
		string[] ecras = Ecras(Player("tap Trails", "tap HalfDayColision", "show", "tap ContatosHud", "show"));

		Assert.StartsWith("ScroolMenu", ecras[0]);
		Assert.Contains("ReturnHud", ecras[0]);
		Assert.Contains("sprite TrailsIcon", Linha(ecras[0], "IconHud"));
		Assert.Contains("color 50,150,70,255", Linha(ecras[0], "FundoHud"));
		Assert.Contains("TrailsBack", ecras[0]);

		// Contacts keeps its own grey HUD with no icon instead of taking the Trails icon and green
		// colour from the menu.
		Assert.StartsWith("Contactos", ecras[1]);
		Assert.Contains("text \"Contacts\"", Linha(ecras[1], "TextoHud"));
		Assert.DoesNotContain("IconHud", ecras[1]);
		Assert.Contains("color 40,40,40,255", Linha(ecras[1], "FundoHud"));
	}

	[Fact]
	public void FullAndHalfDayPickTheTableOfTheMenu() {
		// The menu choice and Full/Half together pick the table: Tour with Half gives Half Day
		// Tours, Sunset with Full gives Activitys, Sunset with Half gives Night.
		string[] ecras = Ecras(Player("tap Tour", "tap HalfDayColision", "show", "tap Sunset", "tap FullDayColision", "show", "tap Sunset", "tap HalfDayColision", "show"));

		Assert.Contains("text \"Half Day Tours\"", Linha(ecras[0], "TextoHud"));
		Assert.Contains("text \"Nun's Valley\"", ecras[0]);
		Assert.Contains("text \"Activitys\"", Linha(ecras[1], "TextoHud"));
		Assert.Contains("text \"Sunset Tour\"", ecras[1]);
		Assert.Contains("text \"Night\"", Linha(ecras[2], "TextoHud"));
		Assert.Contains("text \"Typical Night\"", ecras[2]);
	}

	[Fact]
	public void TourCardsHaveTitleCoverAndTheStripOfEachFullDayTour() {
		string[] ecras = Ecras(Player("tap Tour", "tap FullDayColision", "show", "back", "tap HalfDayColision", "show", "tap Sunset", "tap FullDayColision", "show"));

		Assert.Contains("text \"North Tour\"", ecras[0]);
		Assert.Contains("sprite NorthTourCapa", ecras[0]);
		// Four strip colours in one list: each full-day tour card carries its own colour. "sprite
		// none" marks a strip without a sprite.
		Assert.Contains("RetalhoDireita at 480,0 sprite none color 0,111,191,255", ecras[0]);
		Assert.Contains("RetalhoDireita at 480,0 sprite none color 220,183,2,255", ecras[0]);
		Assert.Contains("RetalhoDireita at 480,0 sprite none color 255,0,0,255", ecras[0]);
		Assert.Contains("RetalhoDireita at 480,0 sprite none color 220,97,0,255", ecras[0]);

		// In the half-day list, card 2 sits at 0,-225 with a NoSprite cover and a white strip,
		// which the full-day list never shows.
		Assert.Contains("  2 at 0,-225\n    Capa at -380,0 sprite NoSprite", ecras[1]);
		Assert.Contains("RetalhoDireita at 480,0 sprite none color 255,255,255,255", ecras[1]);
		Assert.DoesNotContain("NoSprite", ecras[0]);

		Assert.Contains("  2 at 0,-225", ecras[2]);
		// With card 2 present and no card 3, the Sunset full-day list has exactly two cards.
		Assert.DoesNotContain("  3 at", ecras[2]);
	}

	[Fact]
	public void TrailCardsShowDistanceDurationAndDifficultyMarkers() {
		string ecra = Ecras(Player("tap Trails", "tap FullDayColision", "show"))[0];

		Assert.Contains("text \"Caldeirão Verde\"", ecra);
		Assert.Contains("DistanceTxt text \"13 km\"", ecra);
		Assert.Contains("DurationTxt text \"6 Hours\"", ecra);
		// Cuts the dump from the card's own line down to its RetalhoDireita, then reads the colour
		// after "color " on the three difficulty markers. Black marks the level and grey 192 the
		// rest, so cards 1, 2 and 3 show levels 2, 3 and 1.
		string marcadores(string cartao) {
			string bloco = ecra.Substring(ecra.IndexOf("  " + cartao + " at "));
			bloco = bloco.Substring(0, bloco.IndexOf("RetalhoDireita"));
			return string.Join(" ", new[] { "DifficultImage1", "DifficultImage2", "DifficultImage3" }.Select(m => Linha(bloco, m).Split("color ")[1]));
		}
		Assert.Equal("0,0,0,255 0,0,0,255 192,192,192,255", marcadores("1"));
		Assert.Equal("0,0,0,255 0,0,0,255 0,0,0,255", marcadores("2"));
		Assert.Equal("0,0,0,255 192,192,192,255 192,192,192,255", marcadores("3"));
	}

	[Fact]
	public void TourDetailShowsTheRowAndInfoTogglesDescriptionAndGallery() {
		// Opens tour card 1, then taps the info button once.
		string[] ecras = Ecras(Player("tap Tour", "tap FullDayColision", "tap 1", "show", "tap InfoDescripton", "show"));

		Assert.StartsWith("InfoMenu", ecras[0]);
		Assert.Contains("text \"North Tour\"", Linha(ecras[0], "TextoHud"));
		Assert.Contains("color 0,111,191,255", Linha(ecras[0], "CenaDoHud"));
		Assert.Contains("sprite NorthTourMapa", Linha(ecras[0], "ImagemCapa"));
		Assert.Contains("text \"Across the mountains to São Vicente", Linha(ecras[0], "DescricaoTexto"));
		Assert.Contains("color 26,140,200,255", Linha(ecras[0], "DescricaoFundo"));
		Assert.Contains("sprite ResumeI", Linha(ecras[0], "InfoDescripton"));
		// While the description shows, the button carries ResumeI and no Resume object is listed.
		Assert.DoesNotContain("Resume ", ecras[0]);

		// The tap swaps the button to InfoI, hides the description and shows the gallery with the
		// cover first and photos 1 to 6.
		Assert.Contains("sprite InfoI", Linha(ecras[1], "InfoDescripton"));
		Assert.DoesNotContain("DescricaoTexto", ecras[1]);
		Assert.Contains("ScroolWithCape", ecras[1]);
		Assert.Contains("sprite NorthTourCapa", Linha(ecras[1], "FotoCapa"));
		Assert.Contains("sprite NorthTour1", Linha(ecras[1], "Foto1"));
		Assert.Contains("sprite NorthTour6", Linha(ecras[1], "Foto6"));
	}

	[Fact]
	public void TrailDetailShowsItsFactsAndTheGalleryWithoutCoverWhenCoverIsTheMap() {
		string ecra = Ecras(Player("tap Trails", "tap FullDayColision", "tap 2", "show"))[0];

		Assert.Contains("text \"Full Day Trails\"", Linha(ecra, "TextoHud"));
		Assert.Contains("text \"Pico Ruivo\"", Linha(ecra, "TituloLevadas"));
		Assert.Contains("text \"Start/End: Pico do Arieiro/Achada do Teixeira\"", Linha(ecra, "LabelRoute"));
		Assert.Contains("text \"Altitude Min/Max: 1590 m/1862 m\"", Linha(ecra, "LabelAltitude"));
		Assert.Contains("text \"12 km\"", Linha(ecra, "Distancia"));
		Assert.Contains("text \"6 Hours\"", Linha(ecra, "Duracao"));
		Assert.Contains("color 50,150,70,255", Linha(ecra, "DescricaoLevadasFundo"));
		Assert.Contains("color 0,0,0,255", Linha(ecra, "Montain1"));
		Assert.Contains("color 0,0,0,255", Linha(ecra, "Montain2"));
		Assert.Contains("color 0,0,0,255", Linha(ecra, "Montain3"));
		Assert.Contains("sprite PicoRuivoCapa", Linha(ecra, "ImagemCapa"));
		// Trail details have no CenaDoHud. Because the cover here is the map, the gallery is
		// ScroolNoCape rather than ScroolWithCape.
		Assert.DoesNotContain("CenaDoHud", ecra);
		Assert.Contains("ScroolNoCape", ecra);
		Assert.DoesNotContain("ScroolWithCape", ecra);
		Assert.Contains("sprite PicoRuivo1", Linha(ecra, "Foto1"));
	}

	[Fact]
	public void TransfersListEachRouteWithBothPrices() {
		string ecra = Ecras(Player("tap Transfers", "show"))[0];

		Assert.StartsWith("Transfers", ecra);
		Assert.Contains("text \"Transfers\"", Linha(ecra, "TextoHud"));
		Assert.Contains("sprite TransfersCapa", Linha(ecra, "ImagemCapa"));
		Assert.Contains("text \"Private transfers in air-conditioned minibuses", Linha(ecra, "DescricaoTexto"));
		Assert.Contains("color 130,80,170,255", Linha(ecra, "DescricaoFundo"));
		// Pins the first route card at 0,-50 and its columns: title at -300, the
		// two-to-four-passenger price at 150 and the five-to-eight price at 350, each in black.
		Assert.Contains("  1 at 0,-50\n    Titulo at -300,0 text \"Airport - Funchal\" color 0,0,0,255\n    Passageiros2e4 at 150,0 text \"30 €\" color 0,0,0,255\n    Passageiros5e8 at 350,0 text \"40 €\"", ecra);
		Assert.Contains("text \"Funchal - Santana\"", ecra);
		// No sixth card is listed.
		Assert.DoesNotContain("  6 at", ecra);
	}

	[Fact]
	public void ContactButtonsOpenTheirUrls() {
		string saida = Player("tap ContatosHud", "tap MinibusEmail", "tap CyvatraWeb");

		// The stub Application.OpenURL prints each URL, so the two taps appear in order right
		// after the Contactos scene line.
		Assert.Contains("scene Contactos\nOpenURL mailto:info@tour-operator.example?subject=\nOpenURL http://www.software-studio.example\n", saida);
	}

	[Fact]
	public void TappingRalnebexStartsOneLogoWhichIsGoneWhenItsAnimationEnds() {
		// Two taps within the first second still give one logo line. After three more seconds the
		// logo is gone.
		string[] ecras = Ecras(Player("tap ContatosHud", "tap Ralnebex", "tap Ralnebex", "wait 1", "show", "wait 3", "show"));

		Assert.Single(ecras[0].Split('\n'), l => l.StartsWith("RalnebexLogo(Clone) at "));
		Assert.DoesNotContain("RalnebexLogo", ecras[1]);
	}

	[Fact]
	public void BackReturnsThroughTheScenesThenTheExitMessageFadesAndASecondPressQuits() {
		// The script goes in order: InfoMenu; back to ScroolMenu; ReturnHud to MainMenu with Tours
		// recalled; a back that clears the choice to MiniBus; a back that raises the exit message;
		// waits of 1.9 s and then 0.2 s more; then two backs.
		string saida = Player("tap Tour", "tap FullDayColision", "tap 3", "back", "tap ReturnHud", "show", "back", "show", "back", "show", "wait 1.9", "show", "wait 0.2", "show", "back", "back", "show");
		string[] ecras = Ecras(saida);

		Assert.Contains("scene InfoMenu\nscene ScroolMenu\nscene MainMenu\n", saida);
		Assert.Contains("text \"Tours\"", Linha(ecras[0], "TextoHud"));
		Assert.Contains("text \"MiniBus\"", Linha(ecras[1], "TextoHud"));
		Assert.DoesNotContain("MensagemSair", ecras[1]);
		Assert.Contains("MensagemSair(Clone) at 0,-125", ecras[2]);
		Assert.Contains("color 0,0,0,200", Linha(ecras[2], "Fundo"));
		Assert.Contains("text \"Press back again to exit\"", Linha(ecras[3], "Texto"));
		// At 1.9 s the message text is still there, but its background alpha has left 200 as it
		// fades. By 2.1 s the message is gone.
		Assert.DoesNotContain("color 0,0,0,200", Linha(ecras[3], "Fundo"));
		Assert.DoesNotContain("MensagemSair", ecras[4]);
		Assert.EndsWith("quit\n", saida);
		// Six shows give five dumps: the second of the final backs quits, so the last show prints
		// nothing.
		Assert.Equal(5, ecras.Length);

		// Back from Transfers returns to the trail list it was opened from, not to the main menu.
		string lista = Ecras(Player("tap Trails", "tap HalfDayColision", "tap Transfers", "back", "show"))[0];
		Assert.Contains("text \"Half Day Trails\"", Linha(lista, "TextoHud"));
		Assert.Contains("  1 at 0,-75\n    Capa at -380,0 sprite SaoLourencoCapa", lista);
	}

	[Fact]
	public void LeavingAPressedButtonOrDraggingACardCancelsThePress() {
		string[] ecras = Ecras(Player("press Tour", "show", "move Sunset", "show", "release", "show"));

		// A held press scales the button to 0.9.
		Assert.Contains("scale 0.9,0.9", Linha(ecras[0], "Tour"));
		Assert.DoesNotContain("scale", Linha(ecras[1], "Tour"));
		// Moving onto Sunset drops the press, and Sunset is not pressed either. The release then
		// chooses nothing: the HUD stays MiniBus and no second choice appears.
		Assert.DoesNotContain("scale", Linha(ecras[1], "Sunset"));
		Assert.Contains("text \"MiniBus\"", Linha(ecras[2], "TextoHud"));
		Assert.DoesNotContain("Menu2Choise", ecras[2]);

		string arrastado = Player("tap Tour", "tap FullDayColision", "press 1", "show", "move 540 -963", "release", "show");
		// A pressed card is drawn 5 units lower.
		Assert.Contains("Botao at 0,-5", Ecras(arrastado)[0]);
		Assert.DoesNotContain("InfoMenu", arrastado);
		Assert.DoesNotContain("Botao at 0,-5", Ecras(arrastado)[1]);
		// A move to 540 -963 cancels the press and opens nothing, while a move to 540 -966 still
		// opens InfoMenu, so the drag limit lies between these two points.
		Assert.Contains("scene InfoMenu", Player("tap Tour", "tap FullDayColision", "press 1", "move 540 -966", "release"));
	}
}
