// Data shipped with the program; answers whether a name holds a banned word (the list arrives with issue 4).
using System;

namespace data {
	public class StreamingData {
		private static StreamingData instance_;

		public static StreamingData GetInstance() {
			if (instance_ == null) {
				instance_ = new StreamingData();
			}
			return instance_;
		}

		public bool CheckIfHaveBanWord(string text) {
			throw new NotImplementedException();
		}
	}
}
