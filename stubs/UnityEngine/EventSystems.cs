// Stand-in for the Unity engine: the UnityEngine.EventSystems namespace, so that its using
// directive compiles. The scripts read touches through Input and Physics2D instead.
namespace UnityEngine.EventSystems {

	public class EventSystem : MonoBehaviour {
	}
}
