// Stand-in for the Unity engine: the frame loop that Unity runs, and the input that the device
// gives it. Engine.RunFrame and Engine.SetInput are the only members beyond Unity's own names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public static class Engine {
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static Scene activeScene = new Scene("");
		internal static string cenaPedida;
		static readonly List<GameObject> aDestruir = new List<GameObject>();
		static readonly List<KeyValuePair<MonoBehaviour, IEnumerator>> rotinas = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();

		/// <summary>
		/// The input of the next frame: where the finger is, whether it touches, and whether Escape
		/// (the phone's back key) went down.
		/// </summary>
		public static void SetInput(Vector3 mousePosition, bool mouseButton, bool escape) {
			Input.mousePosition = mousePosition;
			Input.botao = mouseButton;
			Input.escape = escape;
		}

		/// <summary>
		/// Start for each new script on an active object, then Update for each, then the coroutines
		/// waiting for the end of the frame, the destroyed objects and a requested scene load.
		/// </summary>
		public static void RunFrame() {
			foreach (MonoBehaviour script in LiveScripts()) {
				if (!script.started && script != null) {
					script.started = true;
					Call(script, "Start");
				}
			}
			foreach (MonoBehaviour script in LiveScripts()) {
				if (script.started && script != null && script.gameObject.activeInHierarchy) {
					Call(script, "Update");
				}
			}
			List<KeyValuePair<MonoBehaviour, IEnumerator>> fimDoFrame = new List<KeyValuePair<MonoBehaviour, IEnumerator>>(rotinas);
			rotinas.Clear();
			foreach (KeyValuePair<MonoBehaviour, IEnumerator> rotina in fimDoFrame) {
				if (rotina.Key != null) {
					Resume(rotina.Key, rotina.Value);
				}
			}
			List<GameObject> destruir = new List<GameObject>(aDestruir);
			aDestruir.Clear();
			foreach (GameObject obj in destruir) {
				DestroyNow(obj);
			}
			Input.botaoAnterior = Input.botao;
			Input.escape = false;
			if (cenaPedida != null) {
				foreach (GameObject obj in activeScene.GetRootGameObjects()) {
					DestroyNow(obj);
				}
				activeScene = new Scene(cenaPedida);
				cenaPedida = null;
				SceneManager.Loaded(activeScene);
			}
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine) {
			try {
				if (routine.MoveNext()) {
					rotinas.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(owner, routine));
				}
			} catch (Exception e) {
				Debug.LogException(e);
			}
		}

		/// <summary>
		/// The objects of the active scene that are active in the hierarchy.
		/// </summary>
		internal static List<GameObject> LiveObjects() {
			List<GameObject> vivos = new List<GameObject>();
			foreach (GameObject obj in objects) {
				if (obj.scene == activeScene && obj.activeInHierarchy) {
					vivos.Add(obj);
				}
			}
			return vivos;
		}

		internal static List<Component> LiveComponents() {
			List<Component> vivos = new List<Component>();
			foreach (GameObject obj in LiveObjects()) {
				vivos.AddRange(obj.components);
			}
			return vivos;
		}

		static List<MonoBehaviour> LiveScripts() {
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (Component component in LiveComponents()) {
				if (component is MonoBehaviour script) {
					scripts.Add(script);
				}
			}
			return scripts;
		}

		/// <summary>
		/// Calls a message such as Start or Update, private or not, as Unity does; an exception is
		/// logged and the frame goes on.
		/// </summary>
		internal static void Call(Component script, string message) {
			for (Type tipo = script.GetType(); tipo != null; tipo = tipo.BaseType) {
				MethodInfo metodo = tipo.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (metodo != null) {
					try {
						metodo.Invoke(script, null);
					} catch (TargetInvocationException e) {
						Debug.LogException(e.InnerException);
					}
					return;
				}
			}
		}

		internal static void Destroy(Object obj) {
			if (obj is GameObject gameObject) {
				aDestruir.Add(gameObject);
			} else if ((object)obj != null) {
				obj.destroyed = true;
			}
		}

		static void DestroyNow(GameObject obj) {
			if (obj.destroyed) {
				return;
			}
			obj.transform.parent = null;
			foreach (Transform child in obj.transform.children.ToArray()) {
				DestroyNow(child.gameObject);
			}
			foreach (Component component in obj.components) {
				Call(component, "OnDestroy");
				component.destroyed = true;
			}
			obj.destroyed = true;
			objects.Remove(obj);
		}

		/// <summary>
		/// Copies the object with its children and components into the active scene; a field that
		/// pointed inside the original points at the copy.
		/// </summary>
		internal static Object Copy(Object original) {
			GameObject raiz = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> copias = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copia = CopyTree(raiz, copias);
			copia.name = raiz.name + "(Clone)";
			foreach (Object valor in copias.Values) {
				for (Type tipo = valor.GetType(); tipo != typeof(Object); tipo = tipo.BaseType) {
					foreach (FieldInfo campo in tipo.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (typeof(Object).IsAssignableFrom(campo.FieldType) && campo.GetValue(valor) is Object alvo && copias.TryGetValue(alvo, out Object novo)) {
							campo.SetValue(valor, novo);
						}
					}
				}
			}
			return copias[original];
		}

		static GameObject CopyTree(GameObject obj, Dictionary<Object, Object> copias) {
			GameObject copia = new GameObject(obj.name);
			copia.layer = obj.layer;
			copia.SetActive(obj.activeSelf);
			copias[obj] = copia;
			copias[obj.transform] = copia.transform;
			copia.transform.localPosition = obj.transform.localPosition;
			copia.transform.localEulerAngles = obj.transform.localEulerAngles;
			copia.transform.localScale = obj.transform.localScale;
			((RectTransform)copia.transform).sizeDelta = ((RectTransform)obj.transform).sizeDelta;
			foreach (Component component in obj.components) {
				if (component != obj.transform) {
					Component novo = (Component)component.Clone();
					novo.gameObject = copia;
					if (novo is MonoBehaviour script) {
						script.started = false;
					}
					copia.components.Add(novo);
					copias[component] = novo;
				}
			}
			foreach (Transform child in obj.transform.children) {
				CopyTree(child.gameObject, copias).transform.SetParent(copia.transform, false);
			}
			return copia;
		}
	}
}
