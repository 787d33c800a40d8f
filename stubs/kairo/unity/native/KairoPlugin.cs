// Stand-in for the framework's native plugin: records each call; the notification setting is the host's.
using System.Collections.Generic;

namespace kairo.unity.native {
	public static class KairoPlugin {
		// Host: whether the device lets the app send notifications.
		public static bool NotificationEnabled = true;

		// The name of every call made, oldest first.
		public static readonly List<string> Calls = new List<string>();

		public static bool CheckNotification() {
			Calls.Add("CheckNotification");
			return NotificationEnabled;
		}

		public static void jumpNotificationSettings() {
			Calls.Add("jumpNotificationSettings");
		}

		public static void DeleteTmpCaptureDirectory() {
			Calls.Add("DeleteTmpCaptureDirectory");
		}
	}
}
