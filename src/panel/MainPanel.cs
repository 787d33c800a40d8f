// The text-entry panel: shows a description and initial text; the host answers it, and the callback gets the text (null on cancel).
using System;
using kairo.unity.ui;

namespace panel {
	public class MainPanel {
		// The panel waiting for the host's answer, if any.
		public static MainPanel open_;

		public string description_;
		public string initText_;
		public int maxLines_;
		public string result_;
		private Action<string> callback_;

		public MainPanel(string description, string initText, int maxLines) {
			description_ = description;
			initText_ = initText;
			maxLines_ = maxLines;
		}

		public void Show(Canvas canvas, Action<string> callback) {
			callback_ = callback;
			open_ = this;
		}

		// Host: the typed text on confirm (cut to maxLines_ characters, as a phone's text panel keeps it), null on cancel.
		public void Answer(string text) {
			open_ = null;
			if (text != null && text.Length > maxLines_) {
				text = text.Substring(0, maxLines_);
			}
			result_ = text;
			callback_(text);
		}
	}
}
