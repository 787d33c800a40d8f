// Stand-in for java.util.Calendar (Gregorian, local time zone); Get takes Java's field numbers.
using System;

namespace java.util {
	public class JCalendar {
		private DateTime time_;

		private JCalendar() {
			time_ = DateTime.Now;
		}

		public static JCalendar GetInstance() {
			return new JCalendar();
		}

		public void SetTime(JDate date) {
			time_ = DateTimeOffset.FromUnixTimeMilliseconds(date.time_).LocalDateTime;
		}

		// 1 YEAR, 2 MONTH (0-based), 5 DAY_OF_MONTH, 11 HOUR_OF_DAY, 12 MINUTE, 13 SECOND.
		public int Get(int field) {
			switch (field) {
				case 1: return time_.Year;
				case 2: return time_.Month - 1;
				case 5: return time_.Day;
				case 11: return time_.Hour;
				case 12: return time_.Minute;
				case 13: return time_.Second;
				default: throw new ArgumentOutOfRangeException(nameof(field), field, "calendar field not supported");
			}
		}
	}
}
