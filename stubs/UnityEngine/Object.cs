// Stand-in for the engine's UnityEngine.Object, GameObject and MonoBehaviour: no scene, only the types and Destroy.
namespace UnityEngine {
	public class Object {
		private bool destroyed_;

		public static void Destroy(Object obj) {
			if (obj != null) {
				obj.destroyed_ = true;
			}
		}

		public bool IsDestroyed() {
			return destroyed_;
		}
	}

	public class GameObject : Object {
	}

	public class MonoBehaviour : Object {
	}
}
