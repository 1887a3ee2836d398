/*
 * Builds a vertical list of buttons for the table whose resource name is stored under the
 * PlayerPrefs key "TabelaSelecionada". Start loads that asset, copies it into a string grid, fixes
 * which columns hold each field, sets the header title, sizes the list and then calls
 * CreateDropDownMenu. That method instantiates one Tour or Levadas prefab per slot, fills it from
 * the grid, and hands it to SetObjectPlace, which parents it under Scroll at the current Y. The Y
 * cursor ValorAPorNoYDoBotao is shared state that is not reset inside CreateDropDownMenu, so a
 * second call would continue below the last button.
 */
using UnityEngine;
using UnityEngine.UI;

public class CreateScroll : MonoBehaviour
{
    public GameObject Tour;
    public GameObject Levadas;
    public GameObject Scroll;
    public GameObject TextoTituloHud;

    /// <summary>
    /// Slot count used for the layout and the loop, raised to at least 4; AuxNumerosDeBotoes keeps
    /// the real number of data rows, so slots past it become hidden placeholders.
    /// </summary>
    private int NumerosDeBotoes;
    private int AuxNumerosDeBotoes;

    public float DistaciaDoLimiteDoScroll;
    public float DistaciaDosObjectos;
    public float InicioDoLimiteDoScrollY;
    public float InicioDosObjectosY;
    public Sprite NoSprite;

    /// <summary>
    /// Running Y for the next button, starting at InicioDosObjectosY; ValorAPorNoButtomDoScroll
    /// ends up as the Scroll content height.
    /// </summary>
    private float ValorAPorNoYDoBotao;
    private float ValorAPorNoButtomDoScroll;

    private DatabaseShape DatabaseTabela;
    /// <summary>
    /// Text copy of the asset indexed [row, column]; row 0 is never turned into a button.
    /// </summary>
    private string[,] Tabela;
    private int Linhas;
    private int Colunas;

    /// <summary>
    /// Column indices into Tabela, filled by SetVariaveisDeLugarDoExcel before any button is built.
    /// </summary>
    private int LugarFotoCapa;
    private int LugarDificuldade;
    private int LugarDuracao;
    private int LugarDistancia;
    private int LugarNome;

    // Use this for initialization
    void Start()
    {
        // The same PlayerPrefs key later picks the header title and decides whether Full Day tour
        // colours apply.
        DatabaseTabela = Resources.Load(PlayerPrefs.GetString("TabelaSelecionada")) as DatabaseShape;

        // Tabela must exist before the row count below is read.
        BaseDadosManager();

        SetVariaveisDeLugarDoExcel();

        SetTituloHud();

        // Every row after the first gives one button, e.g. a 6-row table gives 5.
        NumerosDeBotoes = Tabela.GetLength(0) - 1;

        // With fewer than 4 data rows the list still gets 4 slots: e.g. 2 rows gives
        // AuxNumerosDeBotoes 2 and NumerosDeBotoes 4, so slots 3 and 4 are created hidden.
        if (NumerosDeBotoes < 4)
        {
            AuxNumerosDeBotoes = NumerosDeBotoes;
            NumerosDeBotoes = 4;
        }
        else
        {
            AuxNumerosDeBotoes = NumerosDeBotoes;
        }

        ValorAPorNoButtomDoScroll = InicioDoLimiteDoScrollY;
        ValorAPorNoYDoBotao = InicioDosObjectosY;

        // Content height is the per-slot height times the slot count, e.g. 100 × 4 = 400.
        ValorAPorNoButtomDoScroll = ValorAPorNoButtomDoScroll * NumerosDeBotoes;

        CreateDropDownMenu();

    }

    /// <summary>
    /// Fixed column layout: name 0, cover photo 1, distance 12, difficulty 13, duration 14. Tables
    /// shown through the Levadas branch therefore need at least 15 columns; the Tour branch reads
    /// only columns 0 and 1.
    /// </summary>
    private void SetVariaveisDeLugarDoExcel()
    {
        LugarFotoCapa = 1;
        LugarDificuldade = 13;
        LugarDuracao = 14;
        LugarDistancia = 12;
        LugarNome = 0;
    }

    public void CreateDropDownMenu() {


        // Only the height changes; the width set in the scene is kept.
        Scroll.GetComponent<RectTransform>().sizeDelta = new Vector2(Scroll.GetComponent<RectTransform>().sizeDelta.x, ValorAPorNoButtomDoScroll);

        // Moves Scroll down by (height − 1) × 4 from wherever it currently is, e.g. height 400
        // moves it 1596 units down; the offset is relative, so each call shifts it again.
        Scroll.GetComponent<RectTransform>().anchoredPosition = new Vector2(Scroll.GetComponent<RectTransform>().anchoredPosition.x, Scroll.GetComponent<RectTransform>().anchoredPosition.y - ((ValorAPorNoButtomDoScroll-1) * 4));

        // Runs over every slot including hidden padding ones, so each slot uses up one Y step.
        for (int AuxContador = 0; AuxContador < NumerosDeBotoes; AuxContador += 1)
        {

            

            // Any other menu value, including an unset key, which reads as an empty string, uses
            // the Levadas prefab with its distance, duration and difficulty fields.
            if (PlayerPrefs.GetString("MenuPrincipal") == "Tours" || PlayerPrefs.GetString("MenuPrincipal") == "Day & Night")
            {

                GameObject ButtomTour = Instantiate(Tour);
                
                // Slot i shows table row i + 1 and is named with that 1-based number.
                if (AuxContador < AuxNumerosDeBotoes)
                {
                    ButtomTour.name = (AuxContador + 1).ToString();

                    ButtomTour.transform.Find("Botao").transform.Find("Titulo").GetComponent<Text>().text = Tabela[AuxContador + 1, LugarNome];

                    // An empty photo cell shows NoSprite; otherwise the sprite is loaded from
                    // Resources under Fotos/ using the cell text as its name.
                    if(Tabela[AuxContador + 1, LugarFotoCapa] == string.Empty)
                    {
                        ButtomTour.transform.Find("Capa").GetComponent<Image>().sprite = NoSprite;
                    }
                    else
                    {
                        ButtomTour.transform.Find("Capa").GetComponent<Image>().sprite = Resources.Load("Fotos/" + Tabela[AuxContador + 1, LugarFotoCapa], typeof(Sprite)) as Sprite;
                    }


                    // Only the Full Day table tints the right strip by tour name; a name other
                    // than the four listed keeps the prefab's own colour. Every other table gets
                    // white.
                    if (PlayerPrefs.GetString("TabelaSelecionada") == "ToursFullDay")
                    {
                        if(Tabela[AuxContador + 1, LugarNome] == "North Tour")
                        {
                            ButtomTour.transform.Find("RetalhoDireita").GetComponent<Image>().color = new Color32(0, 111, 191, 255);
                        }
                        else if (Tabela[AuxContador + 1, LugarNome] == "South Tour")
                        {
                            ButtomTour.transform.Find("RetalhoDireita").GetComponent<Image>().color = new Color32(220, 183, 2, 255);
                        }
                        else if(Tabela[AuxContador + 1, LugarNome] == "East Tour")
                        {
                            ButtomTour.transform.Find("RetalhoDireita").GetComponent<Image>().color = new Color32(255, 0, 0, 255);
                        }
                        else if(Tabela[AuxContador + 1, LugarNome] == "West Tour")
                        {
                            ButtomTour.transform.Find("RetalhoDireita").GetComponent<Image>().color = new Color32(220, 97, 0, 255);
                        }
                    }
                    else
                    {
                        ButtomTour.transform.Find("RetalhoDireita").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    }

                }
                else
                {
                    ButtomTour.SetActive(false);
                }

                SetObjectPlace(ButtomTour);

            }
            else
            {
                GameObject ButtomLevadas = Instantiate(Levadas);

                if (AuxContador < AuxNumerosDeBotoes)
                {
                    ButtomLevadas.name = (AuxContador + 1).ToString();

                    ButtomLevadas.transform.Find("Botao").transform.Find("Titulo").GetComponent<Text>().text = Tabela[AuxContador + 1, LugarNome];

                    if (Tabela[AuxContador + 1, LugarFotoCapa] == string.Empty)
                    {
                        ButtomLevadas.transform.Find("Capa").GetComponent<Image>().sprite = NoSprite;
                    }
                    else
                    {
                        ButtomLevadas.transform.Find("Capa").GetComponent<Image>().sprite = Resources.Load("Fotos/" + Tabela[AuxContador + 1, LugarFotoCapa], typeof(Sprite)) as Sprite;
                    }

                    // Distance and duration are copied as plain text from their columns.
                    ButtomLevadas.transform.Find("Botao").transform.Find("Distance").transform.Find("DistanceTxt").GetComponent<Text>().text = Tabela[AuxContador + 1, LugarDistancia];

                    ButtomLevadas.transform.Find("Botao").transform.Find("Duration").transform.Find("DurationTxt").GetComponent<Text>().text = Tabela[AuxContador + 1, LugarDuracao];

                    // Difficulty is drawn as three images: Easy blackens the first, Intermediate
                    // the first two, Hard all three, and the rest stay grey (192).
                    if (Tabela[AuxContador + 1, LugarDificuldade] == "Easy")
                    {
                        ButtomLevadas.transform.Find("Botao").transform.Find("Difficult").transform.Find("DifficultImage1").GetComponent<Image>().color = new Color32(0, 0, 0, 255);
                        ButtomLevadas.transform.Find("Botao").transform.Find("Difficult").transform.Find("DifficultImage2").GetComponent<Image>().color = new Color32(192, 192, 192, 255);
                        ButtomLevadas.transform.Find("Botao").transform.Find("Difficult").transform.Find("DifficultImage3").GetComponent<Image>().color = new Color32(192, 192, 192, 255);
                    }
                    else if (Tabela[AuxContador + 1, LugarDificuldade] == "Intermediate")
                    {
                        ButtomLevadas.transform.Find("Botao").transform.Find("Difficult").transform.Find("DifficultImage1").GetComponent<Image>().color = new Color32(0, 0, 0, 255);
                        ButtomLevadas.transform.Find("Botao").transform.Find("Difficult").transform.Find("DifficultImage2").GetComponent<Image>().color = new Color32(0, 0, 0, 255);
                        ButtomLevadas.transform.Find("Botao").transform.Find("Difficult").transform.Find("DifficultImage3").GetComponent<Image>().color = new Color32(192, 192, 192, 255);
                    }
                    else if (Tabela[AuxContador + 1, LugarDificuldade] == "Hard")
                    {
                        ButtomLevadas.transform.Find("Botao").transform.Find("Difficult").transform.Find("DifficultImage1").GetComponent<Image>().color = new Color32(0, 0, 0, 255);
                        ButtomLevadas.transform.Find("Botao").transform.Find("Difficult").transform.Find("DifficultImage2").GetComponent<Image>().color = new Color32(0, 0, 0, 255);
                        ButtomLevadas.transform.Find("Botao").transform.Find("Difficult").transform.Find("DifficultImage3").GetComponent<Image>().color = new Color32(0, 0, 0, 255);
                    }
                    else
                    {
                        // Any other difficulty text, including an empty cell, leaves all three
                        // images grey.
                        ButtomLevadas.transform.Find("Botao").transform.Find("Difficult").transform.Find("DifficultImage1").GetComponent<Image>().color = new Color32(192, 192, 192, 255);
                        ButtomLevadas.transform.Find("Botao").transform.Find("Difficult").transform.Find("DifficultImage2").GetComponent<Image>().color = new Color32(192, 192, 192, 255);
                        ButtomLevadas.transform.Find("Botao").transform.Find("Difficult").transform.Find("DifficultImage3").GetComponent<Image>().color = new Color32(192, 192, 192, 255);
                    }
                }
                else
                {
                    ButtomLevadas.SetActive(false);
                }

                // Applied to hidden placeholders as well.
                ButtomLevadas.transform.Find("RetalhoDireita").GetComponent<Image>().color = new Color32(255, 255, 255, 255);

                SetObjectPlace(ButtomLevadas);
            }

            // The cursor moves for hidden slots too, e.g. start 0 and spacing 150 place slots at
            // 0, −150, −300 and −450.
            ValorAPorNoYDoBotao -= DistaciaDosObjectos;
        }

        
    }

    /// <summary>
    /// Rebuilds the asset's flat m_data as an [m_height, m_width] grid of strings. Storage is
    /// row-major: cell (row, col) sits at col + row × m_width, e.g. width 15, row 2, col 12 gives
    /// index 42.
    /// </summary>
    private void BaseDadosManager()
    {
        Tabela = new string[DatabaseTabela.m_height, DatabaseTabela.m_width];

        for (int AuxContador1 = 0; AuxContador1 < DatabaseTabela.m_height; AuxContador1 += 1)
        {
            for (int AuxContador2 = 0; AuxContador2 < DatabaseTabela.m_width; AuxContador2 += 1)
            {
                Tabela[AuxContador1, AuxContador2] = DatabaseTabela.m_data[AuxContador2 + (AuxContador1 * DatabaseTabela.m_width)].ToString();
            }
        }
    }

    /// <summary>
    /// Parents the button under Scroll, resets scale and sizeDelta, and places it at x 0 and the
    /// current Y. SetParent keeps the world pose here, so the explicit scale reset is what brings
    /// the local scale back to 1.
    /// </summary>
    private void SetObjectPlace(GameObject Obj)
    {
        Obj.transform.SetParent(Scroll.transform);
        Obj.transform.localScale = Vector3.one;
        // A zero sizeDelta makes the RectTransform the size of its anchor rectangle, so the
        // prefab's anchors decide the button size.
        Obj.GetComponent<RectTransform>().sizeDelta = Vector3.zero;
        Obj.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
        // x is 0 after the reset above; only Y differs between buttons.
        Obj.GetComponent<RectTransform>().anchoredPosition = new Vector2(Obj.GetComponent<RectTransform>().anchoredPosition.x, ValorAPorNoYDoBotao);
        
    }

    /// <summary>
    /// Maps known table names to the header text; an unrecognised name leaves the text as it was
    /// set in the scene.
    /// </summary>
    private void SetTituloHud()
    {
        if(PlayerPrefs.GetString("TabelaSelecionada") == "ToursFullDay")
        {
            TextoTituloHud.GetComponent<Text>().text = "Full Day Tours";
        }
        else if(PlayerPrefs.GetString("TabelaSelecionada") == "ToursHalfDay")
        {
            TextoTituloHud.GetComponent<Text>().text = "Half Day Tours";
        }
        else if (PlayerPrefs.GetString("TabelaSelecionada") == "SunsetESunrise")
        {
            TextoTituloHud.GetComponent<Text>().text = "Activitys";
        }
        else if (PlayerPrefs.GetString("TabelaSelecionada") == "NoiteTipica")
        {
            TextoTituloHud.GetComponent<Text>().text = "Night";
        }
        else if (PlayerPrefs.GetString("TabelaSelecionada") == "LevadasFullDay")
        {
            TextoTituloHud.GetComponent<Text>().text = "Full Day Trails";
        }
        else if (PlayerPrefs.GetString("TabelaSelecionada") == "LevadasHalfDay")
        {
            TextoTituloHud.GetComponent<Text>().text = "Half Day Trails";
        }
    }

}
