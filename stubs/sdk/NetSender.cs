// Stand-in for the publisher's order server client: billing is unpaid, so every order fails.
namespace Assets.MonkeyScript.CS_Script {
	public class NetSender : Singleton<NetSender> {
		public void RequestPayAddOrder(string productId, int payChannelId, string channelId) {
			CYReceiver.PayFailed = true;
		}

		// Called only once a payment has finished, which never happens here.
		public void SendGetPayIsBuy() {
		}
	}
}
