// The engine-created entry object; its Awake/Start/Update come with the start (issue 3).
namespace main {
	public class Main : UnityEngine.MonoBehaviour {
		// Set by testButton and SubForm (QR code screen shown or not).
		public static bool QRCode;
	}
}
