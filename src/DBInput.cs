/*
 * Builds a three-column route table in the DatabaseShape asset from a tab-separated text file
 * named after the asset. A first pass collects the stops marked Horario that come before the first
 * line with an empty first field, and counts header and blank lines to size the table. A second
 * pass writes each point's first two fields as a row, skips repeats of the previous point, names
 * rows that match stops, inserts a Route row at the first blank line, and then records where each
 * stop is reached again after it.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System;
using System.Globalization;
using UnityEngine.UI;

public class DBInput : MonoBehaviour
{
	public DatabaseShape AllMyDatabase;
	/// <summary>
	/// First two fields of the last point written; a point repeating both gets no row of its own.
	/// </summary>
	string LastLineX;
	string LastLineY;

	void Start ()
	{
		Starting (AllMyDatabase);
	}

	void Starting (DatabaseShape MyDatabase)
	{
		// The file name is the asset name without its first character, under the GeoCenas folder
		// of Application.dataPath.
		StreamReader theReader = new StreamReader (Application.dataPath + "/GeoCenas/" + MyDatabase.name.Remove (0, 1) + ".txt", System.Text.Encoding.Default);
		string MyString = theReader.ReadToEnd ();
		theReader.Close ();

		string[] lines = MyString.Split ('\n');

		bool VaiComecar = false;

		// Room for 20 stops; a 21st marked stop overflows these arrays and throws.
		string[] CityNameSK = new string[20];
		string[] CityNameLOng = new string[20];
		string[] CityNameLat = new string[20];

		// Per stop, the table row where the section after the first blank line reaches it; 0 if
		// never reached.
		int[] LineTerminator = new int[20];

		int SizeOfCities = 0;
		int TotalLinhas = 0;
		// procurar cidades da rota 1
		foreach (string currentLine in lines) {
			if (currentLine.Split('\t') [0] != string.Empty) {
				if (currentLine.Split ('\t') [0] != "type") {
					if (currentLine.Split ('\t').Length >= 6) {
						if (currentLine.Split ('\t') [4] == "Horario" || currentLine.Split ('\t') [5] == "Horario") {
							
							if (VaiComecar == false) {
								// The stop name is field 3 minus its first word: "P Canical" gives
								// "Canical", which Traduzir turns into "Caniçal".
								int totalSize = currentLine.Split ('\t') [3].Split (' ').Length;
								string CityName = currentLine.Split ('\t') [3].Split (' ') [1];
								for (int i = 2; i < totalSize; i++) {
									CityName = CityName + " " + currentLine.Split ('\t') [3].Split (' ') [i];
								}
								CityName = Traduzir(CityName);
								print ("City: " + CityName);
								CityNameSK [SizeOfCities] = CityName;
								CityNameLOng [SizeOfCities] = currentLine.Split ('\t') [1];
								CityNameLat [SizeOfCities] = currentLine.Split ('\t') [2];
								SizeOfCities++;
							}
						}

					} else if (currentLine.Split ('\t').Length >= 5 && currentLine.Split ('\t') [4] == "Horario" && VaiComecar == false) {

						int totalSize = currentLine.Split ('\t') [3].Split (' ').Length;

						string CityName = currentLine.Split ('\t') [3].Split (' ') [1];
						for (int i = 2; i < totalSize; i++) {
							CityName = CityName + " " + currentLine.Split ('\t') [3].Split (' ') [i];
						}
						CityName = Traduzir(CityName);
						print ("City: " + CityName);
						CityNameSK [SizeOfCities] = CityName;
						CityNameLOng [SizeOfCities] = currentLine.Split ('\t') [1];
						CityNameLat [SizeOfCities] = currentLine.Split ('\t') [2];
						SizeOfCities++;
	
					}
				} else {
					// Header lines and lines with an empty first field are counted so that no row
					// is reserved for them.
					TotalLinhas++;
				}
			} else
			{
				TotalLinhas++;
				if (VaiComecar == false) {
					VaiComecar = true;
				}
			}
		}
		// One row per data line, plus row 0 and the Route row, plus one per stop: 10 lines with
		// one header, one blank and 3 stops give 10 + 2 - 2 + 3 = 13. Skipped repeats leave unused
		// rows at the end.
		MyDatabase.m_height = lines.Length + 2 - TotalLinhas + SizeOfCities;
		MyDatabase.m_width = 3;
		MyDatabase.m_data = new string[MyDatabase.m_width * MyDatabase.m_height];

		for (int j = 0; j < SizeOfCities; j++) {
			// Stop names go in column 1 of rows 1 to SizeOfCities; column 0 of those rows is
			// filled last.
			MyDatabase.m_data [1 + (j + 1) * MyDatabase.m_width] = CityNameSK [j];
		}

		//comporvar se ja apareceu a linha anterio
		int contador2 = SizeOfCities + 1;
		// contador2 is the next free row, starting after the stop rows; contadorRota1 is the next
		// stop expected, in order.
		int contadorRota1 = 0;
		bool VaiComecar2 = false;
		LastLineX = "cenas";
		LastLineY = "cenas";

		foreach (string currentLine in lines) {
			
			if (currentLine.Split ('\t') [0] != string.Empty) {
				
				if (currentLine.Split ('\t') [0] != "type") {
					if (LastLineX != currentLine.Split ('\t') [1] || LastLineY != currentLine.Split ('\t') [2]) {
						
						MyDatabase.m_data [contador2 * MyDatabase.m_width] = currentLine.Split ('\t') [1];
						MyDatabase.m_data [1 + contador2 * MyDatabase.m_width] = currentLine.Split ('\t') [2];

						LastLineX = currentLine.Split ('\t') [1];
						LastLineY = currentLine.Split ('\t') [2];

						// Before the Route row, a point whose fields equal the next expected
						// stop's as text gets that stop's name in column 2.
						if (VaiComecar2 == false && currentLine.Split ('\t') [1] == CityNameLOng [contadorRota1] && currentLine.Split ('\t') [2] == CityNameLat [contadorRota1]) {
							MyDatabase.m_data [2 + contador2 * MyDatabase.m_width] = CityNameSK [contadorRota1];
							contadorRota1++;
						}
						// After the Route row, fields are parsed with the invariant culture and
						// rounded to 8 decimals before comparing, and the matching row is stored;
						// stops are met strictly in order, each at most once.
						if (contadorRota1 < SizeOfCities && VaiComecar2 == true && Math.Round(double.Parse(currentLine.Split ('\t') [1], CultureInfo.InvariantCulture), 8) == Math.Round(double.Parse(CityNameLOng [contadorRota1], CultureInfo.InvariantCulture), 8) && Math.Round(double.Parse(currentLine.Split ('\t') [2], CultureInfo.InvariantCulture), 8) == Math.Round(double.Parse(CityNameLat [contadorRota1], CultureInfo.InvariantCulture), 8)) {
							LineTerminator [contadorRota1] = contador2;
							contadorRota1++;
						}

						contador2++;
					}	
				}
					
			} else if (VaiComecar2 == false) {
				// At the first blank line a Route row closes the first section; row 0 then holds
				// the index of the row after it and the first point row, SizeOfCities + 1. Later
				// blank lines are ignored.
				MyDatabase.m_data [contador2 * MyDatabase.m_width] = "Route";
				contador2++;
				MyDatabase.m_data [0] = contador2.ToString ();
				MyDatabase.m_data [1] = "" + (SizeOfCities + 1);
				VaiComecar2 = true;
				contadorRota1 = 0;
				LastLineX = "cenas";
				LastLineY = "cenas";
			}

		}
		for (int i = 0; i < SizeOfCities; i++) {
			// Column 0 of each stop row gets the row where the second section reached that stop.
			MyDatabase.m_data [(i + 1) * MyDatabase.m_width] = "" + LineTerminator [i];
		}
	}

	/// <summary>
	/// Maps known spelling variants of a stop name to one display form by exact, case-sensitive
	/// comparison; any other name comes back unchanged.
	/// </summary>
	private string Traduzir(string CityName) {

		print ("!" + CityName + "!");
		if (CityName == "Faja Rolos" || CityName == "Faja dos Rolos" || CityName == " Faja dos Rolos") {
			return "Fajâ dos Rolos";
		} else if (CityName == "Baia D'Abra" || CityName == "Baia d Abra" || CityName == "Baia D Abra") {
			return "Baía D'Abra";
		} else if (CityName == "Cemiterio") {
			return "Cemitério (Porto da Cruz)";
		} else if (CityName == "Cemitério") {
			return "Cemitério (Porto da Cruz)";
		} else if (CityName == "Canical") {
			return "Caniçal";
		} else if (CityName == "Terca") {
			return "Terça";
		} else if (CityName == "Marocos") {
			return "Maroços";
		} else if (CityName == "Reforco") {
			return "Reforço";
		} else if (CityName == "Agua Pena" || CityName == "Agua de Pena") {
			return "Água de Pena";
		} else if (CityName == "Remedios") {
			return "Remédios";
		} else if (CityName == "Caramanchao") {
			return "Parque Empresarial";
		} else if (CityName == "Caramanchão") {
			return "Parque Empresarial";
		} else if (CityName == "Salao") {
			return "Salão";
		} else if (CityName == "Boqueirao") {
			return "Boqueirão";
		} else if (CityName == "Camara Municipal Machico" || CityName == "CM Machico") {
			return "CM Machico";
		} else if (CityName == "Misericordia" || CityName == "C. Misericórdia") {
			return "SC Misericórdia";
		} else if (CityName == "Gambao") {
			return "Gambão";
		} else if (CityName == "Joao Frino (Bar Maritimo)" || CityName == "João Frino (Bar Maritimo)") {
			return "João Frino (Bar Marítimo)";
		} else if (CityName == "Relaçao" || CityName == "Relacao") {
			return "Relação";
		} else if (CityName == "Estadio de Machico") {
			return "Estádio de Machico";
		} else if (CityName == "São Sebastiao" || CityName == "Sao Sebastiao" || CityName == "SÃ£o SebastiÃ£o") {
			return "São Sebastião";
		} else if (CityName == "Aeroporto (chegadas)" || CityName == "Aeroporto (Chegadas)" || CityName == "Aeroporto (chegadas" || CityName == "Aeroporto (partidas)") {
			return "Aeroporto";
		} else if (CityName == "Lombo Faias") {
			return "Lombo das Faias";
		} else if (CityName == "Santo Serra") {
			return "Santo da Serra";
		} else if (CityName == "Moinhos") {
			return "Moinhos (Faial)";
		} else if (CityName == "Fonte Santo") {
			return "Fonte do Santo";
		} else if (CityName == "Maiata Cima" || CityName == "Maiata cima" || CityName == "Maiata de cima") {
			return "Maiata de Cima";
		} else if (CityName == "Maiata Cima (GALP)" || CityName == "Maiata cima (GALP)" || CityName == "Maiata de cima (GALP)") {
			return "Maiata de Cima (GALP)";
		} else if (CityName == "Maiata Baixo" || CityName == "Maiata baixo" || CityName == "Maiata de baixo") {
			return "Maiata de Baixo";
		} 
		return CityName;

	}
}
