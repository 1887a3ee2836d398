/*
 * Lists the rows of the "Transfers" resource as lines of text under Scroll. Start copies the asset
 * into a string grid, fills the header, description and cover image from row 1, sizes the Scroll
 * content and calls CreateDropDownMenu. List entries begin at row 4; each gives one line, which
 * SetObjectPlace puts at a Y cursor that steps down after every line.
 */
using UnityEngine;
using UnityEngine.UI;

public class CreateTransferes : MonoBehaviour {

    public GameObject LinhaObj;
    public GameObject Scroll;
    public GameObject TextoTituloHud;
    public GameObject ImagemCapa;
    public GameObject DescricaoTexto;
    public GameObject DescricaoFundo;
    public GameObject HudFundo;

    private int NumerosDeBotoes;
    private int AuxNumerosDeBotoes;

    public float DistaciaDoLimiteDoScroll;
    public float DistaciaDosObjectos;
    public float InicioDoLimiteDoScrollY;
    public float InicioDosObjectosY;
    public Sprite NoSprite;

    private float ValorAPorNoYDoBotao;
    private float ValorAPorNoButtomDoScroll;

    private DatabaseShape DatabaseTabela;
    private string[,] Tabela;
    private int Linhas;
    private int Colunas;

    // Use this for initialization
    void Start()
    {
        DatabaseTabela = Resources.Load("Transfers") as DatabaseShape;

        BaseDadosManager();

        SetTituloHud();

        // The cover photo name comes from row 1, column 2, so the table needs at least 2 rows and
        // 3 columns.
        ImagemCapa.GetComponent<Image>().sprite = Resources.Load("Fotos/" + Tabela[1, 2], typeof(Sprite)) as Sprite;

        // Rows 0–3 are not list entries, e.g. a 10-row table gives 6 lines.
        NumerosDeBotoes = Tabela.GetLength(0) - 4;

        // The minimum of 4 affects only the Scroll height: the loop below runs AuxNumerosDeBotoes
        // times, so 2 lines still reserve 4 slots of height.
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

        ValorAPorNoButtomDoScroll = ValorAPorNoButtomDoScroll * NumerosDeBotoes;

        CreateDropDownMenu();

    }
   
    public void CreateDropDownMenu()
    {

        Scroll.GetComponent<RectTransform>().sizeDelta = new Vector2(Scroll.GetComponent<RectTransform>().sizeDelta.x, ValorAPorNoButtomDoScroll);

        Scroll.GetComponent<RectTransform>().anchoredPosition = new Vector2(Scroll.GetComponent<RectTransform>().anchoredPosition.x, Scroll.GetComponent<RectTransform>().anchoredPosition.y - ((ValorAPorNoButtomDoScroll - 1) * 4));

        for (int AuxContador = 0; AuxContador < AuxNumerosDeBotoes; AuxContador += 1)
        {

            GameObject Linha = Instantiate(LinhaObj);
                
            if (AuxContador < AuxNumerosDeBotoes)
            {
                Linha.name = (AuxContador + 1).ToString();
                // Line i reads table row i + 4: column 0 goes to Titulo, and columns 1 and 2 go to
                // Passageiros2e4 and Passageiros5e8.
                Linha.transform.Find("Titulo").GetComponent<Text>().text = Tabela[AuxContador + 4, 0];
                Linha.transform.Find("Passageiros2e4").GetComponent<Text>().text = Tabela[AuxContador + 4, 1];
                Linha.transform.Find("Passageiros5e8").GetComponent<Text>().text = Tabela[AuxContador + 4, 2];

            }
            else
            {
                Linha.SetActive(false);
            }

                
            SetObjectPlace(Linha);
            

            ValorAPorNoYDoBotao -= DistaciaDosObjectos;
        }


    }

    /// <summary>
    /// Same row-major copy as in CreateScroll: cell (row, col) comes from m_data[col + row ×
    /// m_width].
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

    private void SetObjectPlace(GameObject Obj)
    {
        // Passing false keeps the prefab's local values instead of adjusting them to preserve the
        // world pose.
        Obj.transform.SetParent(Scroll.transform, false);
        Obj.transform.localScale = Vector3.one;
        Obj.GetComponent<RectTransform>().sizeDelta = Vector3.zero;
        Obj.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
        Obj.GetComponent<RectTransform>().anchoredPosition = new Vector2(Obj.GetComponent<RectTransform>().anchoredPosition.x, ValorAPorNoYDoBotao);

    }

    private void SetTituloHud()
    {
        TextoTituloHud.GetComponent<Text>().text = "Transfers";
        DescricaoTexto.GetComponent<Text>().text = Tabela[1, 1];
        // The description background takes the HUD background colour as it is when Start runs.
        DescricaoFundo.GetComponent<Image>().color = HudFundo.GetComponent<Image>().color;
    }

}
