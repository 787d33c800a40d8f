// Stand-in for the publisher SDK's channel and feature defines (no special channel, remove-ads offered, no official site).
public static class GameDefines {
	public static bool ADMOB_ENABLE = true;
	public static bool b_IsLormeRoChannel = false;
	public static bool b_IsMiGuChannel = false;
	public static bool B_NeedCallSDKQuit = false;
	public static bool canclickbutton = false;
	public static string GoodsId = "remove_ad";
	public static bool isOpenSite = false;
	public static bool IsUseAdOff = true;
	public static bool loginFinish = false;
	public static bool NoLanguageFrom = false;
	public static int nowScreen = 0;
	public static bool sdkHasTellUseMScript = false;
	public static string URL_SITE = string.Empty;
}
