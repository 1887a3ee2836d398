/*
 * Each test makes a fresh temporary folder the current directory. Application.dataPath then
 * resolves to its Assets subfolder, and only the files that test writes are there. Dispose puts
 * the old directory back and deletes the folder with everything in it.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The importers, each on a GameObject as the editor ran them, reading files in a folder of their own.
/// </summary>
public class ImportTests : IDisposable {
	/// <summary>
	/// Captured before the constructor switches directory, so Dispose can return to it.
	/// </summary>
	readonly string anterior = Directory.GetCurrentDirectory();
	readonly string pasta = Directory.CreateTempSubdirectory().FullName;

	public ImportTests() {
		Unity.CenaVazia();
		Directory.SetCurrentDirectory(pasta);
	}

	public void Dispose() {
		Directory.SetCurrentDirectory(anterior);
		Directory.Delete(pasta, true);
	}

	/// <summary>
	/// Seeds the table with a 1 by 1 "Anterior" table, so a test can tell whether the import
	/// replaced it. The table is read back after one frame.
	/// </summary>
	static DatabaseShape Importar(string carreira) {
		DBHorarios importador = new GameObject().AddComponent<DBHorarios>();
		importador.Carreira = carreira;
		importador.DatabaseCarreiraNum = new DatabaseShape { m_width = 1, m_height = 1, m_data = new[] { "Anterior" } };
		Unity.Frames(1);
		return importador.DatabaseCarreiraNum;
	}

	[Fact]
	public void DBHorariosReadsItsCarreirasFileRowMajorSkippingALineOfEmptyFields() {
		Directory.CreateDirectory("Assets/Excell");
		// A header, a data row, a row of only separators, a second data row, then blank lines. The
		// result below is 3 by 3, stored row-major at row*3+column. The empty middle field of the
		// Monte row is kept as "", while the all-empty row and the blank lines leave no row.
		File.WriteAllText("Assets/Excell/ToursMeioDia.txt", "Name;Cover;Map\nMonte;;MonteMapa\n;;\nNun's Valley;Capa;Mapa\n\n");

		DatabaseShape tabela = Importar("6");

		Assert.Equal(3, tabela.m_width);
		Assert.Equal(3, tabela.m_height);
		Assert.Equal(new[] { "Name", "Cover", "Map", "Monte", "", "MonteMapa", "Nun's Valley", "Capa", "Mapa" }, tabela.m_data);
	}

	[Fact]
	public void DBHorariosWithAnUnknownCarreiraLeavesAnEmptyTable() {
		// "8" maps to no file, and the import then replaces the seed with a 0 by 0 table.
		DatabaseShape tabela = Importar("8");

		Assert.Equal(0, tabela.m_width);
		Assert.Equal(0, tabela.m_height);
		Assert.Empty(tabela.m_data);
	}

	[Fact]
	public void DBHorariosKeepsTheTableItHadWhenTheFileCannotBeRead() {
		// "6" names the same file as the first test, but no file is written here, so the seeded
		// "Anterior" table stays.
		DatabaseShape tabela = Importar("6");

		Assert.Equal(1, tabela.m_width);
		Assert.Equal(new[] { "Anterior" }, tabela.m_data);
	}

	/// <summary>
	/// The export's coordinates use a dot whatever the phone's culture, here one with a comma.
	/// </summary>
	[Fact]
	public void DBInputBuildsTheRouteTableFromTheExport() {
		// Decimal comma and dot grouping make "-16.90" ambiguous. The import must still keep the
		// coordinates as written.
		CultureInfo cultura = (CultureInfo)CultureInfo.InvariantCulture.Clone();
		cultura.NumberFormat.NumberDecimalSeparator = ",";
		cultura.NumberFormat.NumberGroupSeparator = ".";
		CultureInfo.CurrentCulture = cultura;
		Directory.CreateDirectory("Assets/GeoCenas");
		// A tab-separated export: a header, two W waypoints with names, four T track points, a
		// blank line, then a second track of two points.
		File.WriteAllText("Assets/GeoCenas/55.txt", "type\tlongitude\tlatitude\tname\tdesc\tcomment\n" +
			"W\t-16.90\t32.60\tParagem Canical\t\tHorario\n" +
			"W\t-16.80\t32.70\tParagem Porto Moniz\tHorario\n" +
			"T\t-16.90\t32.60\nT\t-16.85\t32.65\nT\t-16.85\t32.65\nT\t-16.80\t32.70\n" +
			"\n" +
			"T\t-16.900000\t32.600000\nT\t-16.80\t32.70\n");
		DBInput importador = new GameObject().AddComponent<DBInput>();
		importador.AllMyDatabase = new DatabaseShape { name = "R55" };

		Unity.Frames(1);
		// Set back straight after the frame, before any assertion can throw.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

		DatabaseShape rota = importador.AllMyDatabase;
		Assert.Equal(3, rota.m_width);
		Assert.Equal(12, rota.m_height);
		// Slices row i out of the flat row-major array: row 3 is elements 9 to 11.
		string[] linha(int i) => rota.m_data[(i * 3)..(i * 3 + 3)];
		Assert.Equal(new[] { "9", "3", null }, linha(0));
		Assert.Equal(new[] { "9", "Caniçal", null }, linha(1));
		Assert.Equal(new[] { "10", "Porto Moniz", null }, linha(2));
		// The table does not copy the waypoint names: "Paragem Canical" in the file appears here
		// as "Caniçal".
		Assert.Equal(new[] { "-16.90", "32.60", "Caniçal" }, linha(3));
		Assert.Equal(new[] { "-16.80", "32.70", "Porto Moniz" }, linha(4));
		Assert.Equal(new[] { "-16.85", "32.65", null }, linha(6));
		Assert.Equal(new[] { "-16.80", "32.70", null }, linha(7));
		// Row 8 separates the two tracks. Row 9 keeps "-16.900000" exactly as in the file, so
		// coordinates are copied as text, not reparsed.
		Assert.Equal(new[] { "Route", null, null }, linha(8));
		Assert.Equal(new[] { "-16.900000", "32.600000", null }, linha(9));
		// The last row is left with three nulls.
		Assert.Equal(new string[3], linha(11));
	}
}
