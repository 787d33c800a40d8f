// Stand-in for the publisher scripts' global objects: the payment receiver.
namespace Assets.MonkeyScript.CS_Script {
	public class Globals {
		public CYReceiver MCYReceiver { get; } = new CYReceiver();
	}
}
