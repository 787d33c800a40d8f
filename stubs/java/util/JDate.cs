// Stand-in for java.util.Date: a moment in milliseconds since 1970-01-01 UTC.
namespace java.util {
	public class JDate {
		internal readonly long time_;

		public JDate(long time) {
			time_ = time;
		}
	}
}
