// The start: does Unity's part. It imports the tables as the editor did, builds each scene when it
// loads (Cenas.cs) and turns the commands typed on standard input into frames of touches and keys.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program {
	static readonly string[] Tabelas = { "LevadasFullDay", "LevadasHalfDay", "NoiteTipica", "SunsetESunrise", "ToursFullDay", "ToursHalfDay", "Transfers" };
	public const string Rota = "R113";

	/// <summary>
	/// The object under the finger while it touches; null when the finger is up.
	/// </summary>
	static GameObject Pressionado;

	static void Main() {
		Cenas.Prefabs();
		for (int i = 0; i < Tabelas.Length; i++) {
			DBHorarios importador = new GameObject("DBHorarios").AddComponent<DBHorarios>();
			importador.Carreira = (i + 1).ToString();
			importador.DatabaseCarreiraNum = new DatabaseShape { name = Tabelas[i] };
		}
		new GameObject("DBInput").AddComponent<DBInput>().AllMyDatabase = new DatabaseShape { name = Rota };

		SceneManager.sceneLoaded += (cena, modo) => {
			Console.WriteLine("scene " + cena.name);
			Cenas.Build(cena.name);
		};
		Application.quitting += () => {
			Console.WriteLine("quit");
			Environment.Exit(0);
		};
		SceneManager.LoadScene("MainMenu");
		Frames(2);

		string linha;
		while ((linha = Console.ReadLine()) != null) {
			Comando(linha.Trim());
		}
	}

	static void Comando(string linha) {
		string[] partes = linha.Split(' ', 2);
		string argumento = partes.Length > 1 ? partes[1].Trim() : "";
		switch (partes[0]) {
		case "tap":
			if (Press(argumento)) {
				Entrada(Pressionado.transform.position, false, false);
			}
			break;
		case "press":
			Press(argumento);
			break;
		case "move":
			Move(argumento);
			break;
		case "release":
			Entrada(Input.mousePosition, false, false);
			break;
		case "back":
			Entrada(Input.mousePosition, Pressionado != null, true);
			break;
		case "wait":
			Frames((int)Math.Round(float.Parse(argumento, CultureInfo.InvariantCulture) / Time.deltaTime));
			break;
		case "show":
			Console.WriteLine("show " + SceneManager.GetActiveScene().name);
			foreach (GameObject raiz in SceneManager.GetActiveScene().GetRootGameObjects()) {
				Show(raiz.transform, "");
			}
			break;
		case "table":
			Table(argumento);
			break;
		case "":
			break;
		default:
			Console.WriteLine("unknown command: " + linha);
			break;
		}
	}

	/// <summary>
	/// One frame with this input, then one more with the finger as it is, so that a scene loaded at
	/// the end of the first has started.
	/// </summary>
	static void Entrada(Vector3 posicao, bool botao, bool escape) {
		if (!botao) {
			Pressionado = null;
		}
		Engine.SetInput(posicao, botao, escape);
		Engine.RunFrame();
		Frames(1);
	}

	static void Frames(int quantos) {
		for (int i = 0; i < quantos; i++) {
			Engine.SetInput(Input.mousePosition, Pressionado != null, false);
			Engine.RunFrame();
		}
	}

	static GameObject Achar(string nome) {
		GameObject obj = GameObject.Find(nome);
		if (obj == null) {
			Console.WriteLine("no active object " + nome);
		}
		return obj;
	}

	static bool Press(string nome) {
		GameObject obj = Achar(nome);
		if (obj == null) {
			return false;
		}
		Pressionado = obj;
		Entrada(obj.transform.position, true, false);
		return true;
	}

	/// <summary>
	/// "move NAME" or "move X Y". While a card is held, the list is dragged with the finger, as a
	/// scroll view does.
	/// </summary>
	static void Move(string argumento) {
		string[] xy = argumento.Split(' ');
		Vector3 posicao;
		if (xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x) && float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y)) {
			posicao = new Vector3(x, y);
		} else {
			GameObject obj = Achar(argumento);
			if (obj == null) {
				return;
			}
			posicao = obj.transform.position;
		}
		if (Pressionado != null && Pressionado.transform.parent != null && Pressionado.transform.parent.gameObject.name == "Scroll") {
			Pressionado.transform.parent.localPosition += new Vector3(0f, posicao.y - Input.mousePosition.y);
		}
		Entrada(posicao, Pressionado != null, false);
	}

	/// <summary>
	/// An active object a line, indented under its parent, with its place and size when set, its
	/// text, sprite and colour.
	/// </summary>
	static void Show(Transform t, string margem) {
		if (!t.gameObject.activeSelf) {
			return;
		}
		string linha = margem + t.gameObject.name;
		if (t.localPosition != Vector3.zero) {
			linha += " at " + Numero(t.localPosition.x) + "," + Numero(t.localPosition.y);
		}
		if (t.localScale != Vector3.one) {
			linha += " scale " + Numero(t.localScale.x) + "," + Numero(t.localScale.y);
		}
		Text texto = t.GetComponent<Text>();
		if (texto != null) {
			linha += " text \"" + texto.text + "\"";
		}
		Image imagem = t.GetComponent<Image>();
		if (imagem != null) {
			linha += " sprite " + (imagem.sprite != null ? imagem.sprite.name : "none");
		}
		Graphic grafico = t.GetComponent<Graphic>();
		if (grafico != null) {
			linha += " color " + (Color32)grafico.color;
		}
		Console.WriteLine(linha);
		for (int i = 0; i < t.childCount; i++) {
			Show(t.GetChild(i), margem + "  ");
		}
	}

	static string Numero(float valor) {
		return Math.Round(valor, 2).ToString(CultureInfo.InvariantCulture);
	}

	static void Table(string nome) {
		DatabaseShape tabela = Resources.Load(nome) as DatabaseShape;
		if (tabela == null) {
			Console.WriteLine("no table " + nome);
			return;
		}
		Console.WriteLine("table " + nome + " " + tabela.m_width + "x" + tabela.m_height);
		for (int i = 0; i < tabela.m_height; i++) {
			Console.WriteLine(i + ": " + string.Join(" | ", tabela.m_data, i * tabela.m_width, tabela.m_width));
		}
	}
}
