// Stand-in for the publisher's game-log SDK: the offered price of the remove-ads purchase.
namespace Assets.MonkeyScript {
	public static class MonkeyGameLog {
		// No discount offered: the list price the title's dialog names (12 yuan); "0.00" means no offer.
		public static string OfflineGamePrice = "12.00";

		public static void SetofflineDiscountPrice(string price) {
			OfflineGamePrice = price;
		}
	}
}
