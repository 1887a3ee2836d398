// Stand-in for the Unity engine: touch and key input, the camera and 2D raycasts against box
// colliders. The screen and the world are one to one.
namespace UnityEngine {

	public enum KeyCode {
		Escape = 27
	}

	public static class Input {
		internal static bool botao;
		internal static bool botaoAnterior;
		internal static bool escape;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && botao && !botaoAnterior;
		}

		public static bool GetMouseButton(int button) {
			return button == 0 && botao;
		}

		public static bool GetMouseButtonUp(int button) {
			return button == 0 && !botao && botaoAnterior;
		}

		public static bool GetKeyDown(KeyCode key) {
			return key == KeyCode.Escape && escape;
		}
	}

	public class Camera : Component {
		public static Camera main {
			get { return Object.FindObjectOfType(typeof(Camera)) as Camera; }
		}

		public Vector3 ScreenToWorldPoint(Vector3 position) {
			return position;
		}
	}

	public class Collider2D : Component {
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(1f, 1f);
	}

	public struct RaycastHit2D {
		public Collider2D collider { get; internal set; }

		public static implicit operator bool(RaycastHit2D hit) {
			return hit.collider != null;
		}
	}

	public static class Physics2D {
		/// <summary>
		/// Hits the first box of an active object in one of the mask's layers that holds the origin;
		/// the box is centred on the object's position.
		/// </summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask) {
			foreach (Component component in Engine.LiveComponents()) {
				if (component is BoxCollider2D caixa && (layerMask & (1 << caixa.gameObject.layer)) != 0) {
					Vector3 centro = caixa.transform.position;
					if (System.Math.Abs(origin.x - centro.x) <= caixa.size.x / 2f && System.Math.Abs(origin.y - centro.y) <= caixa.size.y / 2f) {
						return new RaycastHit2D { collider = caixa };
					}
				}
			}
			return new RaycastHit2D();
		}
	}
}
