// Stand-in for the engine's UnityEngine.Object, GameObject and MonoBehaviour: no scene, only the types and Destroy.
namespace UnityEngine {
	public class Object {
		// No scene: there is nothing to take down.
		public static void Destroy(Object obj) {
		}
	}

	public class GameObject : Object {
	}

	public class MonoBehaviour : Object {
	}
}
