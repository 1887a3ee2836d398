// Stand-in for the Unity engine: GameObject, Transform and RectTransform.
using System.Collections.Generic;

namespace UnityEngine {

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal SceneManagement.Scene scene;

		public bool activeSelf { get; private set; } = true;
		public int layer { get; set; }
		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object") {
		}

		/// <summary>
		/// A new object joins the active scene, with a RectTransform as its transform.
		/// </summary>
		public GameObject(string name) {
			this.name = name;
			scene = Engine.activeScene;
			Engine.objects.Add(this);
			// Every object gets a RectTransform in this stub; Unity gives a plain Transform unless
			// a UI component needs a RectTransform.
			transform = AddComponent<RectTransform>();
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public T GetComponent<T>() {
			foreach (Component component in components) {
				if (component is T found) {
					return found;
				}
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component {
			T component = (T)System.Activator.CreateInstance(typeof(T));
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>
		/// Active objects of the active scene only.
		/// </summary>
		public static GameObject Find(string name) {
			foreach (GameObject obj in Engine.LiveObjects()) {
				if (obj.name == name) {
					return obj;
				}
			}
			return null;
		}
	}

	public class Transform : Component {
		internal readonly List<Transform> children = new List<Transform>();
		Transform pai;

		public Vector3 localPosition;
		public Vector3 localEulerAngles;
		public Vector3 localScale = Vector3.one;

		public Transform parent {
			get { return pai; }
			set { SetParent(value); }
		}

		/// <summary>
		/// Rotation and scale are left out: the position is the sum of the local positions up to the root.
		/// </summary>
		public Vector3 position {
			get { return pai == null ? localPosition : pai.position + localPosition; }
		}

		public Vector3 forward {
			get { return new Vector3(0f, 0f, 1f); }
		}

		public int childCount {
			get { return children.Count; }
		}

		public Transform GetChild(int index) {
			return children[index];
		}

		public void SetParent(Transform p) {
			SetParent(p, true);
		}

		public void SetParent(Transform p, bool worldPositionStays) {
			Vector3 mundo = position;
			if (pai != null) {
				pai.children.Remove(this);
			}
			pai = p;
			if (p != null) {
				p.children.Add(this);
				SceneManagement.SceneManager.MoveGameObjectToScene(gameObject, p.gameObject.scene);
			}
			if (worldPositionStays) {
				localPosition = mundo - (p == null ? Vector3.zero : p.position);
			}
		}

		/// <summary>
		/// Only a direct child's name matches in this stub; Unity's Transform.Find also takes a
		/// path such as "a/b".
		/// </summary>
		public Transform Find(string n) {
			foreach (Transform child in children) {
				if (child.gameObject.name == n) {
					return child;
				}
			}
			return null;
		}
	}

	public class RectTransform : Transform {
		public Vector2 sizeDelta;

		public Vector2 anchoredPosition {
			get { return localPosition; }
			set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
		}
	}
}
