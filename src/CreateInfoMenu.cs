/*
 * Shows the details of one tour or trail, picked by the row index and table name stored in
 * PlayerPrefs. Start loads that table from Resources and copies it into a two-dimensional string
 * grid. It then fills either the trail panel or the tour panel from fixed columns of the chosen
 * row. The photo strip is filled last. The grid must be built and the column indices set before
 * any panel method reads them.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CreateInfoMenu : MonoBehaviour
{
    public GameObject DescricaoObj;
    public GameObject DescricaoObjFundo;
    public GameObject FundoDoHud;
    public GameObject CenaDoHud;
    public GameObject ImagemCapa;
    public GameObject TextoTituloHud;

    public GameObject InfoLevadas;
    public GameObject InfoTours;
    public GameObject DescricaoLevadasObjFundo;
    public GameObject DescricaoLevadaObj;
    public GameObject DescricaoLevadasTxt;
    public GameObject StartObj;
    public GameObject EndObj;
    public GameObject DistanciaObj;
    public GameObject DuracaoObj;
    public GameObject MinObj;
    public GameObject MaxObj;
    public GameObject TituloLevadas;
    public GameObject Montain1Obj;
    public GameObject Montain2Obj;
    public GameObject Montain3Obj;

    public GameObject ScroolWithCape;
    public GameObject ScroolWithCapeImage1;
    public GameObject ScroolWithCapeImage2;
    public GameObject ScroolWithCapeImage3;
    public GameObject ScroolWithCapeImage4;
    public GameObject ScroolWithCapeImage5;
    public GameObject ScroolWithCapeImage6;
    public GameObject ScroolWithCapeImageCape;

    public GameObject ScroolNoCape;
    public GameObject ScroolNoCapeImage1;
    public GameObject ScroolNoCapeImage2;
    public GameObject ScroolNoCapeImage3;
    public GameObject ScroolNoCapeImage4;
    public GameObject ScroolNoCapeImage5;
    public GameObject ScroolNoCapeImage6;

    /// <summary>
    /// Asset loaded in Start; its m_data holds the cells as one flat list, row after row.
    /// </summary>
    private DatabaseShape DatabaseTabela;
    /// <summary>
    /// Grid of cell text, indexed [row, column], built once in BaseDadosManager; every UI method
    /// reads it only at row LinhaAUsar.
    /// </summary>
    private string[,] Tabela;
    private int Linhas;
    private int Colunas;

    private int NumerosDeBotoes;
    /// <summary>
    /// Row index read from PlayerPrefs; GetInt gives 0 when the key has never been set, so row 0 is
    /// shown then.
    /// </summary>
    private int LinhaAUsar;

    /// <summary>
    /// Toggled by SetDescription; its starting value comes from the inspector, and the tour branch
    /// of Start flips it once.
    /// </summary>
    public bool IsDescription;
    public GameObject Resume;
    public GameObject Description;
    public GameObject ButtonInfo;
    public Sprite InfoI, ResumeI;

    public GameObject LabelAltitude;
    public GameObject LabelRoute;

    /// <summary>
    /// Column indices into Tabela, set in SetVariaveisDeLugarDoExcel; until then they are all 0.
    /// </summary>
    int LugarFotoCapa, LugarFotoDoMapa, LugarPrimeiraFoto, LugarDificuldade, LugarDuracao, LugarDistancia, LugarNome, LugarDiscricao1, LugarStart, LugarEnd, LugarAltitudeMinima, LugarAltitudeMaxima;


    void Start()
    {


        // Both keys must be written before this scene loads; if the table name matches no
        // resource, DatabaseTabela is null and BaseDadosManager throws.
        LinhaAUsar = PlayerPrefs.GetInt("LinhaSelecionada");
        DatabaseTabela = Resources.Load(PlayerPrefs.GetString("TabelaSelecionada")) as DatabaseShape;
        // The grid must exist, and the column indices must be set next, before any panel method
        // reads Tabela.
        BaseDadosManager();
        SetVariaveisDeLugarDoExcel();

        // Any value other than "Trails", a missing key included, takes the tour branch.
        if (PlayerPrefs.GetString("MenuPrincipal") == "Trails")
        {
            ChangeMenuInformacaoLevadas();
        }
        else
        {
            // Flips IsDescription from its inspector value, so the first view shown depends on how
            // the scene was set up.
            SetDescription();
            ChangeMenuInformacao();

        }
        FillDropSideMenu();
    }

    /// <summary>
    /// Fixed column layout: 0 name, 1 cover photo, 2 map photo, 3 to 8 the six strip photos, 9
    /// description, then 12 to 18 trail data. Columns 10 and 11 are not read here. A trail table
    /// needs at least 19 columns, and a tour table at least 10, or indexing throws.
    /// </summary>
    void SetVariaveisDeLugarDoExcel()
    {
        LugarNome = 0;
        LugarFotoCapa = 1;
        LugarFotoDoMapa = 2;
        LugarPrimeiraFoto = 3;
        LugarDiscricao1 = 9;

        LugarDistancia = 12;
        LugarDificuldade = 13;
        LugarDuracao = 14;
        LugarStart = 15;
        LugarEnd = 16;
        LugarAltitudeMinima = 17;
        LugarAltitudeMaxima = 18;
    }

    public void FillDropSideMenu()
    {

        // Matching file names mean the row has no separate cover, so the strip without the cover
        // slot is shown. Otherwise the cover gets its own extra image.
        if (Tabela[LinhaAUsar, LugarFotoCapa] == Tabela[LinhaAUsar, LugarFotoDoMapa])
        {
            ScroolNoCape.SetActive(true);
            ScroolWithCape.SetActive(false);
            // Photos sit in the six columns after LugarPrimeiraFoto, from 3 to 8. A name with no
            // sprite under Resources/Fotos makes Load return null, and the Image is left without a
            // sprite.
            ScroolNoCapeImage1.GetComponent<Image>().sprite = Resources.Load("Fotos/" + Tabela[LinhaAUsar, LugarPrimeiraFoto], typeof(Sprite)) as Sprite;
            ScroolNoCapeImage2.GetComponent<Image>().sprite = Resources.Load("Fotos/" + Tabela[LinhaAUsar, LugarPrimeiraFoto + 1], typeof(Sprite)) as Sprite;
            ScroolNoCapeImage3.GetComponent<Image>().sprite = Resources.Load("Fotos/" + Tabela[LinhaAUsar, LugarPrimeiraFoto + 2], typeof(Sprite)) as Sprite;
            ScroolNoCapeImage4.GetComponent<Image>().sprite = Resources.Load("Fotos/" + Tabela[LinhaAUsar, LugarPrimeiraFoto + 3], typeof(Sprite)) as Sprite;
            ScroolNoCapeImage5.GetComponent<Image>().sprite = Resources.Load("Fotos/" + Tabela[LinhaAUsar, LugarPrimeiraFoto + 4], typeof(Sprite)) as Sprite;
            ScroolNoCapeImage6.GetComponent<Image>().sprite = Resources.Load("Fotos/" + Tabela[LinhaAUsar, LugarPrimeiraFoto + 5], typeof(Sprite)) as Sprite;
        }
        else
        {
            ScroolNoCape.SetActive(false);
            ScroolWithCape.SetActive(true);
            ScroolWithCapeImage1.GetComponent<Image>().sprite = Resources.Load("Fotos/" + Tabela[LinhaAUsar, LugarPrimeiraFoto], typeof(Sprite)) as Sprite;
            ScroolWithCapeImage2.GetComponent<Image>().sprite = Resources.Load("Fotos/" + Tabela[LinhaAUsar, LugarPrimeiraFoto + 1], typeof(Sprite)) as Sprite;
            ScroolWithCapeImage3.GetComponent<Image>().sprite = Resources.Load("Fotos/" + Tabela[LinhaAUsar, LugarPrimeiraFoto + 2], typeof(Sprite)) as Sprite;
            ScroolWithCapeImage4.GetComponent<Image>().sprite = Resources.Load("Fotos/" + Tabela[LinhaAUsar, LugarPrimeiraFoto + 3], typeof(Sprite)) as Sprite;
            ScroolWithCapeImage5.GetComponent<Image>().sprite = Resources.Load("Fotos/" + Tabela[LinhaAUsar, LugarPrimeiraFoto + 4], typeof(Sprite)) as Sprite;
            ScroolWithCapeImage6.GetComponent<Image>().sprite = Resources.Load("Fotos/" + Tabela[LinhaAUsar, LugarPrimeiraFoto + 5], typeof(Sprite)) as Sprite;
            ScroolWithCapeImageCape.GetComponent<Image>().sprite = Resources.Load("Fotos/" + Tabela[LinhaAUsar, LugarFotoCapa], typeof(Sprite)) as Sprite;
        }

        

    }

    void BaseDadosManager()
    {

        //Variaveis criadas para colocar informação dentro da tabela da base de dados
        Tabela = new string[DatabaseTabela.m_height, DatabaseTabela.m_width];
        for (int i = 0; i < DatabaseTabela.m_height; ++i)
        {
            for (int j = 0; j < DatabaseTabela.m_width; ++j)
            {
                Tabela[i, j] = DatabaseTabela.m_data[j + (i * DatabaseTabela.m_width)].ToString();
            }

        }

    }
  

    void ChangeMenuInformacaoLevadas()
    {
        InfoLevadas.SetActive(true);
        InfoTours.SetActive(false);

        // Only these two table names set a title; any other keeps whatever text the title object
        // already had.
        if (PlayerPrefs.GetString("TabelaSelecionada") == "LevadasFullDay")
        {
            TextoTituloHud.GetComponent<Text>().text = "Full Day Trails";
        }
        else if (PlayerPrefs.GetString("TabelaSelecionada") == "LevadasHalfDay")
        {
            TextoTituloHud.GetComponent<Text>().text = "Half Day Trails";
        }

        // Uses the same start, end and altitude cells that are written again below into their own
        // text objects.
        LabelRoute.GetComponent<Text>().text = "Start/End: " + Tabela[LinhaAUsar, LugarStart] + "/" + Tabela[LinhaAUsar, LugarEnd];
        LabelAltitude.GetComponent<Text>().text = "Altitude Min/Max: " + Tabela[LinhaAUsar, LugarAltitudeMinima] + "/" + Tabela[LinhaAUsar, LugarAltitudeMaxima];

        // Copies the HUD background colour so the description panel matches it.
        DescricaoLevadasObjFundo.GetComponent<Image>().color = FundoDoHud.GetComponent<Image>().color;
        DescricaoLevadasTxt.GetComponent<Text>().text = Tabela[LinhaAUsar, LugarDiscricao1];
        // The header image shows the map photo from column 2, not the cover from column 1.
        ImagemCapa.GetComponent<Image>().sprite = Resources.Load("Fotos/" + Tabela[LinhaAUsar, LugarFotoDoMapa], typeof(Sprite)) as Sprite;
        TituloLevadas.GetComponent<Text>().text = Tabela[LinhaAUsar, LugarNome];
        DistanciaObj.GetComponent<Text>().text = Tabela[LinhaAUsar, LugarDistancia];
        DuracaoObj.GetComponent<Text>().text = Tabela[LinhaAUsar, LugarDuracao];
        StartObj.GetComponent<Text>().text = Tabela[LinhaAUsar, LugarStart];
        EndObj.GetComponent<Text>().text = Tabela[LinhaAUsar, LugarEnd];
        MinObj.GetComponent<Text>().text = Tabela[LinhaAUsar, LugarAltitudeMinima];
        MaxObj.GetComponent<Text>().text = Tabela[LinhaAUsar, LugarAltitudeMaxima];
        //Dificuldade
        if (Tabela[LinhaAUsar, LugarDificuldade] == "Easy")
        {
            // Black icons mark the difficulty: one for "Easy", two for "Intermediate" and three for
            // "Hard".
            Montain1Obj.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            Montain2Obj.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            Montain3Obj.GetComponent<Image>().color = new Color32(0, 0, 0, 255);
        }
        else if (Tabela[LinhaAUsar, LugarDificuldade] == "Intermediate")
        {
            Montain1Obj.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            Montain2Obj.GetComponent<Image>().color = new Color32(0, 0, 0, 255);
            Montain3Obj.GetComponent<Image>().color = new Color32(0, 0, 0, 255);
        }
        else if (Tabela[LinhaAUsar, LugarDificuldade] == "Hard")
        {
            Montain1Obj.GetComponent<Image>().color = new Color32(0, 0, 0, 255);
            Montain2Obj.GetComponent<Image>().color = new Color32(0, 0, 0, 255);
            Montain3Obj.GetComponent<Image>().color = new Color32(0, 0, 0, 255);
        }
        else
        {
            Montain1Obj.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            Montain2Obj.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            Montain3Obj.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }

        // The coloured scene band is used only for tours, so it is hidden for trails.
        CenaDoHud.SetActive(false);
    }

    //Mudar Label do botão info
    public void SetDescription()
    {

        if (IsDescription == false)
        {
            IsDescription = true;
            Resume.SetActive(false);
            Description.SetActive(true);
            ButtonInfo.GetComponent<Image>().sprite = ResumeI;


        }
        else
        {
            IsDescription = false;

            Resume.SetActive(true);
            Description.SetActive(false);
            ButtonInfo.GetComponent<Image>().sprite = InfoI;

        }
    }

    /// <summary>
    /// Tour version of the panel: it shows the tour panel and hides the trail panel, then fills the
    /// description, map photo and title from the same columns.
    /// </summary>
    private void ChangeMenuInformacao()
    {

        InfoLevadas.SetActive(false);
        InfoTours.SetActive(true);

        DescricaoObjFundo.GetComponent<Image>().color = FundoDoHud.GetComponent<Image>().color;
        DescricaoObj.GetComponent<Text>().text = Tabela[LinhaAUsar, LugarDiscricao1];
        ImagemCapa.GetComponent<Image>().sprite = Resources.Load("Fotos/" + Tabela[LinhaAUsar, LugarFotoDoMapa], typeof(Sprite)) as Sprite;
        TextoTituloHud.GetComponent<Text>().text = Tabela[LinhaAUsar, LugarNome];
        // Only full-day tours keep the scene band. Its colour is picked by exact tour name, and
        // unknown names get the HUD background colour. Any other table hides the band.
        if (PlayerPrefs.GetString("TabelaSelecionada") == "ToursFullDay")
        {
            if (Tabela[LinhaAUsar, LugarNome] == "North Tour")
            {
                CenaDoHud.GetComponent<Image>().color = new Color32(0, 111, 191, 255);
            }
            else if (Tabela[LinhaAUsar, LugarNome] == "South Tour")
            {
                CenaDoHud.GetComponent<Image>().color = new Color32(220, 183, 2, 255);
            }
            else if (Tabela[LinhaAUsar, LugarNome] == "East Tour")
            {
                CenaDoHud.GetComponent<Image>().color = new Color32(255, 0, 0, 255);
            }
            else if (Tabela[LinhaAUsar, LugarNome] == "West Tour")
            {
                CenaDoHud.GetComponent<Image>().color = new Color32(220, 97, 0, 255);
            }
            else
            {
                CenaDoHud.GetComponent<Image>().color = FundoDoHud.GetComponent<Image>().color;
            }
        }
        else
        {
            CenaDoHud.SetActive(false);
        }


    }
}
