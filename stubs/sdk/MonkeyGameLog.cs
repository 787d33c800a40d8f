// Stand-in for the publisher's game-log SDK: the offered price of the remove-ads purchase.
namespace Assets.MonkeyScript {
	public static class MonkeyGameLog {
		// No discount: the list price the title's dialog names (12 yuan), offered anew at each login; "0.00" means no offer.
		public const string Price = "12.00";
		public static string OfflineGamePrice = Price;

		public static void SetofflineDiscountPrice(string price) {
			OfflineGamePrice = price;
		}
	}
}
