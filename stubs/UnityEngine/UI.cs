// Stand-in for the Unity engine: the UI graphics. Nothing is drawn; each keeps its colour, sprite
// or text.
namespace UnityEngine.UI {

	public class Graphic : MonoBehaviour {
		public Color color = new Color(1f, 1f, 1f, 1f);
		float alphaAlvo;
		float alphaPorSegundo;

		/// <summary>
		/// The colour's alpha reaches the given value over the given seconds.
		/// </summary>
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) {
			alphaAlvo = alpha;
			alphaPorSegundo = duration > 0f ? System.Math.Abs(alpha - color.a) / duration : float.MaxValue;
		}

		void Update() {
			if (alphaPorSegundo > 0f) {
				float passo = alphaPorSegundo * Time.deltaTime;
				color.a = System.Math.Abs(alphaAlvo - color.a) <= passo ? alphaAlvo : color.a + System.Math.Sign(alphaAlvo - color.a) * passo;
				if (color.a == alphaAlvo) {
					alphaPorSegundo = 0f;
				}
			}
		}
	}

	public class Image : Graphic {
		public Sprite sprite;
	}

	public class Text : Graphic {
		public string text = "";
	}
}
