// Stand-in for the publisher's analytics/login SDK bridge: login succeeds at once (with no account), the rest does nothing.
public static class TalkingDataGA {
	public static void Login() {
		GameDefines.loginFinish = true;
	}

	public static void AndroidADClose() {
	}

	public static void DoSDKCallQuit() {
	}

	public static bool IsTapTapInstalled() {
		return false;
	}
}
