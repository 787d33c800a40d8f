// Stand-in for the framework's form-manager base class: the capture callback type the program's FormManager uses.
namespace kairo.unity.form {
	public abstract class FormManagerBase {
		// Called when a capture ends, with the names of the files written (null or empty when none).
		public delegate void OnCaptureCompleted(string[] files);
	}
}
