// Stand-in for the publisher's licensed-edition name rewriter; names pass through unchanged.
namespace Assets.Scripts.data {
	public static class MonkeyGaojiChange {
		public static string GetChangeToStr(string str) {
			return str;
		}
	}
}
