// Stand-in for the engine's UnityEngine.WaitForEndOfFrame: a marker a coroutine yields.
namespace UnityEngine {
	public sealed class WaitForEndOfFrame {
	}
}
