// Stand-in for the channel billing platform (the build's default IAPActivity branch): its purchase step and login;
// a login offers the SDK's price anew.
using Assets.MonkeyScript;

namespace ThirdPartyAPI_Gamenext {
	public static class ThirdPartyPlatform {
		// Step of TitleForm.Purchase: 0 idle, 1 login, 2 order, 3 order wait, 4 payment wait, 5 bought.
		public static int iBuyGameNextPlayer = 0;
		public static bool useSDKLogin = false;
		public static int PayChannelID = 0;
		public static string ChannelId = string.Empty;

		public static void AtlanticLogin() {
			MonkeyGameLog.SetofflineDiscountPrice(MonkeyGameLog.Price);
			GameDefines.loginFinish = true;
		}
	}
}
