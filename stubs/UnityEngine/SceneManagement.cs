// Stand-in for the Unity engine: scenes. A scene is a name and the objects in it; the player
// builds each scene's objects when SceneManager.sceneLoaded is raised.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement {

	public class Scene {
		public string name { get; private set; }

		internal Scene(string name) {
			this.name = name;
		}

		public GameObject[] GetRootGameObjects() {
			List<GameObject> raizes = new List<GameObject>();
			foreach (GameObject obj in Engine.objects) {
				if (obj.scene == this && obj.transform.parent == null) {
					raizes.Add(obj);
				}
			}
			return raizes.ToArray();
		}
	}

	public enum LoadSceneMode {
		Single
	}

	public static class SceneManager {
		public static event Action<Scene, LoadSceneMode> sceneLoaded;

		public static Scene GetActiveScene() {
			return Engine.activeScene;
		}

		/// <summary>
		/// Takes effect at the end of the frame: the active scene's objects are destroyed and the new
		/// scene becomes active.
		/// </summary>
		public static void LoadScene(string sceneName) {
			Engine.cenaPedida = sceneName;
		}

		/// <summary>
		/// A scene beside the active one; its objects get no Start or Update and survive scene loads.
		/// </summary>
		public static Scene CreateScene(string sceneName) {
			return new Scene(sceneName);
		}

		public static void MoveGameObjectToScene(GameObject go, Scene scene) {
			go.scene = scene;
			foreach (Transform child in go.transform.children) {
				MoveGameObjectToScene(child.gameObject, scene);
			}
		}

		internal static void Loaded(Scene scene) {
			if (sceneLoaded != null) {
				sceneLoaded(scene, LoadSceneMode.Single);
			}
		}
	}
}
