// Stand-in for the Unity engine: Object, ScriptableObject, Component and MonoBehaviour, with the
// members the scripts call. Engine.cs runs them.
using System;
using System.Collections;

namespace UnityEngine {

	public class Object {
		internal bool destroyed;

		public string name { get; set; }

		/// <summary>
		/// As in Unity, a destroyed object compares equal to null.
		/// </summary>
		public static bool operator ==(Object a, Object b) {
			bool aNulo = (object)a == null || a.destroyed;
			bool bNulo = (object)b == null || b.destroyed;
			if (aNulo || bNulo) {
				return aNulo && bNulo;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public static Object Instantiate(Object original) {
			return Engine.Copy(original);
		}

		public static T Instantiate<T>(T original) where T : Object {
			return (T)Engine.Copy(original);
		}

		public static void Destroy(Object obj) {
			Engine.Destroy(obj);
		}

		public static Object FindObjectOfType(Type type) {
			foreach (Component component in Engine.LiveComponents()) {
				if (type.IsInstanceOfType(component)) {
					return component;
				}
			}
			return null;
		}

		internal Object Clone() {
			return (Object)MemberwiseClone();
		}
	}

	/// <summary>
	/// Every ScriptableObject made is an asset that Resources.Load finds by name.
	/// </summary>
	public class ScriptableObject : Object {
		public ScriptableObject() {
			Resources.assets.Add(this);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		/// <summary>
		/// Runs the routine to its first yield now; after that it is resumed at the end of each frame.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) {
			Engine.Resume(this, routine);
		}

		public static void print(object message) {
			Debug.Log(message);
		}
	}
}
