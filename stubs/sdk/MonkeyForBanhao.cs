// Stand-in for the publisher's licensed-edition ("banhao") switch; off here.
namespace Assets.Scripts.data {
	public static class MonkeyForBanhao {
		public static bool USEBANHAO = false;
		public static bool IsCreateRecordStoreOK = false;
	}
}
