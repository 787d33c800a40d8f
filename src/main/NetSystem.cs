// Network settings: the platform name and the save-upload server address (the local listener).
namespace main {
	public class NetSystem {
		public static string PLATFROM_NAME = "android";
		// GameForm.SendSaveData appends "save.php?..." to it.
		public static string SP_OUT_URL = "http://127.0.0.1:8765/";
	}
}
