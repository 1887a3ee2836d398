/*
 * Reads one semicolon-separated timetable, picked by the Carreira code, into a fixed grid at Start
 * and copies it into the DatabaseShape asset as a flat row-major array. Load fills Horario while
 * counting kept rows in Linhas and the widest line in Colunas. BaseDadosManager runs only after
 * Load returns true and uses those two counts to size and fill the asset.
 */
using System.IO;
using UnityEngine;

public class DBHorarios : MonoBehaviour {

    public DatabaseShape DatabaseCarreiraNum;
    /// <summary>
    /// Holds at most 300 rows and 300 fields per line; a larger file makes Load throw inside its
    /// try and return false.
    /// </summary>
    string[,] Horario = new string[300, 300];

    int Linhas = 0;
    int Colunas = 0;

    /// <summary>
    /// Set when the current line has a non-empty field; it decides whether Linhas advances.
    /// </summary>
    bool VerificaLinha = false;

    public string Carreira;

    void Start()
    {

        Linhas = 0;
        Colunas = 0;
        VerificaLinha = false;
        bool Lido = true;
        // An unknown Carreira loads nothing, which leaves a 0 by 0 table. A file that can't be read
        // leaves the table as it was. The paths are relative to the process working directory.
        switch (Carreira)
        {
            case "1":
                Lido = Load("Assets/Excell/LevadasDiaInteiro.txt");
                break;
            case "2":
                Lido = Load("Assets/Excell/LevadasMeioDia.txt");
                break;
            case "3":
                Lido = Load("Assets/Excell/ActividadeNocturna.txt");
                break;
            case "4":
                Lido = Load("Assets/Excell/NascerPorSol.txt");
                break;
            case "5":
                Lido = Load("Assets/Excell/ToursDiaInteiro.txt");
                break;
            case "6":
                Lido = Load("Assets/Excell/ToursMeioDia.txt");
                break;
            case "7":
                Lido = Load("Assets/Excell/Transfers.txt");
                break;
        }
        if (Lido)
        {
            BaseDadosManager();
        }
    }

    bool Load(string fileName)
    {
        try
        {
            string line;
            StreamReader theReader = new StreamReader(fileName, System.Text.Encoding.Default);

            using (theReader)
            {
                do
                {
                    line = theReader.ReadLine();

                    if (line != null)
                    {
                        // A line "A;;B" gives three fields, fills Horario[Linhas, 0..2] and raises
                        // Colunas to at least 3.
                        string[] entries = line.Split(';');
                        if (entries.Length > 0)
                        {
                            for (int i = 0; i < entries.Length; i++)
                            {
                                Horario[Linhas, i] = entries[i];
                                if (Horario[Linhas, i] != string.Empty)
                                {
                                    VerificaLinha = true;
                                }
                                // Colunas ends as the widest line's field count, and every row
                                // is copied at that width.
                                Colunas = System.Math.Max(Colunas, i + 1);
                            }
                            // Only a line with some non-empty field moves on to the next row, so
                            // an empty line or bare semicolons such as ";;" are written at the
                            // current row, which the next line then reuses, though they still
                            // widen Colunas.
                            if (VerificaLinha)
                            {
                                Linhas++;
                                VerificaLinha = false;
                            }
                        }
                    }
                }
                while (line != null);
                // Done reading, close.
                theReader.Close();
                return true;
            }
        }
        catch (System.Exception e)
        {
            // Start keeps the table as it was on a false result.
            System.Console.WriteLine("{0}\n", e.Message);
            Debug.Log(e);
            return false;
        }
    }

    /// <summary>
    /// Copies the grid row by row; a line shorter than Colunas passes on whatever Horario holds
    /// past its end, null where nothing was written.
    /// </summary>
    void BaseDadosManager()
    {
        Debug.Log("Linhas " + Linhas);
        Debug.Log("Coluna " + Colunas);
        DatabaseCarreiraNum.m_width = Colunas;
        DatabaseCarreiraNum.m_height = Linhas;
        DatabaseCarreiraNum.m_data = new string[DatabaseCarreiraNum.m_width * DatabaseCarreiraNum.m_height];

        for (int i = 0; i < Linhas; i++)
        {
            for (int j = 0; j < Colunas; j++)
            {
                Debug.Log(Horario[i,j]);
                // With width 3, row 2 column 1 lands at 1 + 2 * 3 = 7.
                DatabaseCarreiraNum.m_data[j + (i * DatabaseCarreiraNum.m_width)] = Horario[i, j];
            }
        }
    }
}
