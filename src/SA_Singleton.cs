using UnityEngine;
using System;


public abstract class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour {
	/// <summary>
	/// One flag per closed T. Quitting sets it and nothing clears it, so Instance returns null from
	/// then on. A destroyed instance is made again on the next read.
	/// </summary>
	static bool applicationIsQuitting = false;


	private static T _instance;

	[Obsolete("instance is deprectaed, plase use Instance instaed")]	
	public static T instance
	{
		get {
			return Instance;
		}
			
	}

	public static T Instance {
		get {

			if (applicationIsQuitting) {

				return null;
			}

			if(_instance == null) {			

				// An instance already in the scene is reused before a new GameObject named after T
				// is created.
				_instance = FindObjectOfType(typeof(T)) as T;	

				if(_instance == null){
					
					_instance =  new GameObject().AddComponent<T>();
					_instance.gameObject.name = _instance.GetType().Name;
				}
			}
			
			return _instance;
		}
		
	}

	public static bool HasInstance {
		get {
			return !IsDestroyed;
		}
	}

	public static bool IsDestroyed {
		get {
			// Unity's overloaded == also counts a destroyed object as null.
			if (_instance == null) {
				return true;
			} else {
				return false;
			}
		}
	}
	
	protected virtual void OnDestroy() {
		_instance = null;
	}
	
	protected virtual void OnApplicationQuit() {			
		_instance = null;
		applicationIsQuitting = true;
	}

}
