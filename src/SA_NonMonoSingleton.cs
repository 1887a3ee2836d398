/// <summary>
/// Creates a single T lazily, through new T(), on the first read of Instance.
/// </summary>
public abstract class SA_NonMonoSingleton<T> where T : SA_NonMonoSingleton<T>, new() {

	private static T _Instance;

	public static T Instance {
		get {
			if (_Instance == null) {
				_Instance = new T ();
			}

			return _Instance;
		}
	}

	protected SA_NonMonoSingleton () {
	}
}
