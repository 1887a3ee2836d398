using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the tests share: an empty scene to run scripts in, and the player as a process of its own,
/// fed the commands a user would type.
/// </summary>
static class Unity {
	public static readonly string Raiz = RaizDoProjeto();

	static string RaizDoProjeto() {
		string pasta = AppContext.BaseDirectory;
		while (!File.Exists(Path.Combine(pasta, "Madeira.slnx"))) {
			pasta = Path.GetDirectoryName(pasta);
		}
		return pasta;
	}

	/// <summary>
	/// Loads an empty scene, which destroys what earlier tests left, and clears PlayerPrefs.
	/// </summary>
	public static void CenaVazia() {
		SceneManager.LoadScene("Test");
		Engine.RunFrame();
		PlayerPrefs.DeleteAll();
	}

	public static void Frames(int quantos) {
		for (int i = 0; i < quantos; i++) {
			Engine.RunFrame();
		}
	}

	/// <summary>
	/// Runs the player from the project's root on these commands and returns what it printed; a
	/// script's exception fails the test.
	/// </summary>
	public static string Player(params string[] comandos) {
		ProcessStartInfo inicio = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "player.dll") + "\"") {
			WorkingDirectory = Raiz,
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			RedirectStandardError = true,
		};
		using (Process player = Process.Start(inicio)) {
			System.Threading.Tasks.Task<string> erros = player.StandardError.ReadToEndAsync();
			player.StandardInput.Write(string.Join("\n", comandos) + "\n");
			player.StandardInput.Close();
			string saida = player.StandardOutput.ReadToEnd();
			player.WaitForExit();
			Xunit.Assert.DoesNotContain("Exception", erros.Result);
			Xunit.Assert.Equal(0, player.ExitCode);
			return saida;
		}
	}

	/// <summary>
	/// The last line that the player printed for the object of this name.
	/// </summary>
	public static string Linha(string saida, string nome) {
		return saida.Split('\n').Last(l => l.TrimStart().StartsWith(nome + " ") || l.Trim() == nome).Trim();
	}

	/// <summary>
	/// What each "show" printed, in order.
	/// </summary>
	public static string[] Ecras(string saida) {
		return saida.Split("show ").Skip(1).ToArray();
	}
}
