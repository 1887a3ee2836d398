// Stand-in for the Unity engine: PlayerPrefs, Resources, Application, Screen, Time, Random, Debug,
// sprites and textures. PlayerPrefs live in memory; nothing is rendered.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public static class PlayerPrefs {
		static readonly Dictionary<string, object> valores = new Dictionary<string, object>();

		public static string GetString(string key) {
			return valores.TryGetValue(key, out object v) && v is string s ? s : "";
		}

		public static void SetString(string key, string value) {
			valores[key] = value;
		}

		public static int GetInt(string key) {
			return valores.TryGetValue(key, out object v) && v is int i ? i : 0;
		}

		public static void SetInt(string key, int value) {
			valores[key] = value;
		}

		public static bool HasKey(string key) {
			return valores.ContainsKey(key);
		}

		public static void DeleteAll() {
			valores.Clear();
		}
	}

	public static class Resources {
		internal static readonly List<ScriptableObject> assets = new List<ScriptableObject>();
		static readonly Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();

		public static Object Load(string path) {
			return Load(path, typeof(Object));
		}

		/// <summary>
		/// The newest asset of that name, or a sprite for a file Assets/Resources/path.* that exists;
		/// else null.
		/// </summary>
		public static Object Load(string path, Type systemTypeInstance) {
			for (int i = assets.Count - 1; i >= 0; i--) {
				if (assets[i].name == path && systemTypeInstance.IsInstanceOfType(assets[i])) {
					return assets[i];
				}
			}
			if (!systemTypeInstance.IsAssignableFrom(typeof(Sprite))) {
				return null;
			}
			if (!sprites.ContainsKey(path)) {
				string pasta = Path.GetDirectoryName(Path.Combine(Application.dataPath, "Resources", path));
				string nome = Path.GetFileName(path);
				if (nome == string.Empty || !Directory.Exists(pasta) || Directory.GetFiles(pasta, nome + ".*").Length == 0) {
					return null;
				}
				Sprite sprite = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
				sprite.name = nome;
				sprites[path] = sprite;
			}
			return sprites[path];
		}
	}

	public static class Application {
		/// <summary>
		/// Raised by Quit, after each script's OnApplicationQuit.
		/// </summary>
		public static event Action quitting;

		public static string dataPath {
			get { return Path.Combine(Directory.GetCurrentDirectory(), "Assets"); }
		}

		/// <summary>
		/// Prints the URL; on a phone the system opens it.
		/// </summary>
		public static void OpenURL(string url) {
			Console.WriteLine("OpenURL " + url);
		}

		public static void Quit() {
			foreach (Component component in Engine.LiveComponents()) {
				Engine.Call(component, "OnApplicationQuit");
			}
			if (quitting != null) {
				quitting();
			}
		}
	}

	public static class Screen {
		public static bool fullScreen { get; set; } = true;

		public static int width {
			get { return 1080; }
		}

		public static int height {
			get { return 1920; }
		}
	}

	public static class Time {
		/// <summary>
		/// Every frame lasts a fiftieth of a second.
		/// </summary>
		public static float deltaTime {
			get { return 0.02f; }
		}
	}

	public static class Random {
		static System.Random gerador = new System.Random();

		public static void InitState(int seed) {
			gerador = new System.Random(seed);
		}

		public static int Range(int minInclusive, int maxExclusive) {
			return gerador.Next(minInclusive, maxExclusive);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.Error.WriteLine(message);
		}

		public static void LogException(Exception exception) {
			Console.Error.WriteLine("Exception: " + exception);
		}
	}

	public sealed class WaitForEndOfFrame {
	}

	public enum TextureFormat {
		RGB24 = 3
	}

	public class Texture2D : Object {
		public int width { get; private set; }
		public int height { get; private set; }

		public Texture2D(int width, int height) {
			this.width = width;
			this.height = height;
		}

		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height) {
		}

		/// <summary>
		/// There is no renderer, so the pixels stay blank.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY) {
		}

		public void Apply() {
		}
	}

	public class Sprite : Object {
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		/// <summary>
		/// In pixels from the rect's corner.
		/// </summary>
		public Vector2 pivot { get; private set; }

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) {
			return new Sprite { texture = texture, rect = rect, pivot = new Vector2(rect.width * pivot.x, rect.height * pivot.y) };
		}
	}
}
