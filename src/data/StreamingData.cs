// Data shipped with the program; answers whether a name holds a banned word from banword.txt in the data archive (record store 1, record 0).
using java.io;
using kairo.unity.io;
using kairo.unity.util;

namespace data {
	public class StreamingData {
		public const string BAN_WORD_LIST = "banword.txt";

		private static StreamingData instance_;
		private string[] banWords_;

		public static StreamingData GetInstance() {
			if (instance_ == null) {
				instance_ = new StreamingData();
			}
			return instance_;
		}

		// True when text contains any word of the list.
		public bool CheckIfHaveBanWord(string text) {
			if (text == null) {
				return false;
			}
			foreach (string word in BanWords()) {
				if (text.Contains(word)) {
					return true;
				}
			}
			return false;
		}

		// The list, read once from the archive: one word a line, blank lines skipped.
		private string[] BanWords() {
			if (banWords_ == null) {
				RecordStore rs = RecordStore.OpenRecordStore(1);
				byte[] jar = rs.ReadRecord(0);
				rs.CloseRecordStore();
				InputStream istr = new JarInflater(jar).GetInputStream(BAN_WORD_LIST);
				try {
					string all = System.Text.Encoding.UTF8.GetString(StreamUtil.Read(istr));
					banWords_ = all.Split(new[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries | System.StringSplitOptions.TrimEntries);
				} finally {
					istr.Close();
				}
			}
			return banWords_;
		}
	}
}
