// Stand-in for the payment SDK's receiver: billing answers unpaid, so orders fail and no payment ever finishes.
namespace Assets.MonkeyScript.CS_Script {
	public class CYReceiver {
		public static bool PayFailed = false;

		public bool IfGetOrderFinish(string productId, out string orderId) {
			orderId = null;
			return false;
		}

		public bool IfPayOrderFinish(string orderId) {
			return false;
		}
	}
}
