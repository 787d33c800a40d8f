// Stand-in for the publisher's order server client: unpaid billing fails every order; paid billing confirms it.
using ThirdPartyAPI_Gamenext;

namespace Assets.MonkeyScript.CS_Script {
	public class NetSender : Singleton<NetSender> {
		private int orderCount_;

		public void RequestPayAddOrder(string productId, int payChannelId, string channelId) {
			if (!CYReceiver.paid_) {
				CYReceiver.PayFailed = true;
				return;
			}
			CYReceiver.orders_[productId] = "order" + ++orderCount_;
		}

		public void SendGetPayIsBuy() {
			if (CYReceiver.paid_) {
				ThirdPartyPlatform.iBuyGameNextPlayer = 5;
			}
		}
	}
}
