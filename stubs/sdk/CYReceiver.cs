// Stand-in for the payment SDK's receiver: billing answers unpaid, so orders fail and no payment ever finishes.
using System.Collections.Generic;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests")]

namespace Assets.MonkeyScript.CS_Script {
	public class CYReceiver {
		// The one billing state: false (unpaid) unless a test sets it.
		internal static bool paid_ = false;
		public static bool PayFailed = false;
		internal static readonly Dictionary<string, string> orders_ = new Dictionary<string, string>();

		public bool IfGetOrderFinish(string productId, out string orderId) {
			if (paid_ && orders_.TryGetValue(productId, out orderId)) {
				return true;
			}
			orderId = null;
			return false;
		}

		public bool IfPayOrderFinish(string orderId) {
			return paid_ && orderId != null && orders_.ContainsValue(orderId);
		}
	}
}
