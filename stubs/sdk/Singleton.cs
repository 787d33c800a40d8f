// Stand-in for the publisher scripts' lazily created singleton base.
namespace Assets.MonkeyScript.CS_Script {
	public class Singleton<T> where T : new() {
		private static T instance_;

		public static T Instance {
			get {
				if (instance_ == null) {
					instance_ = new T();
				}
				return instance_;
			}
		}
	}
}
