// Stand-in for the framework's modal Dialog: Show blocks until the host's Answer picks a button.
namespace kairo.unity.ui {
	public class Dialog {
		public const int BUTTON_OK = 1;
		public const int BUTTON_CANCEL = 2;
		public const int BUTTON_YES = 4;
		public const int BUTTON_NO = 8;

		// Host: given the dialog, returns the index (0-based) of the chosen button in GetButtons().
		public static System.Func<Dialog, int> Answer;

		private readonly int type_;
		private readonly string title_;
		private string text_ = string.Empty;
		private string[] buttons_;
		private readonly int[] codes_;

		// type 3 asks yes/no, type 4 yes/no/cancel, any other type has one OK button.
		public Dialog(int type, string title) {
			type_ = type;
			title_ = title;
			if (type == 3) {
				buttons_ = new string[] { "Yes", "No" };
				codes_ = new int[] { BUTTON_YES, BUTTON_NO };
			} else if (type == 4) {
				buttons_ = new string[] { "Yes", "No", "Cancel" };
				codes_ = new int[] { BUTTON_YES, BUTTON_NO, BUTTON_CANCEL };
			} else {
				buttons_ = new string[] { "OK" };
				codes_ = new int[] { BUTTON_OK };
			}
		}

		public void SetText(string text) {
			text_ = text;
		}

		// Relabels the buttons; each keeps the code of its place.
		public void SetButtons(string[] labels) {
			string[] b = (string[])buttons_.Clone();
			for (int i = 0; i < b.Length && i < labels.Length; i++) {
				b[i] = labels[i];
			}
			buttons_ = b;
		}

		public string GetTitle() {
			return title_;
		}

		public string GetText() {
			return text_;
		}

		public string[] GetButtons() {
			return buttons_;
		}

		// Returns the BUTTON_* code of the button the host chose.
		public int Show() {
			if (Answer == null) {
				throw new System.InvalidOperationException("Dialog.Show: no host answers dialogs (set Dialog.Answer)");
			}
			int index = Answer(this);
			if (index < 0 || index >= codes_.Length) {
				throw new System.ArgumentOutOfRangeException("index", "Dialog.Answer chose button " + index + " of " + codes_.Length);
			}
			return codes_[index];
		}
	}
}
