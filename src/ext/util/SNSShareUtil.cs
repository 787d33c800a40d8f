/*
 * Shares text, a URL and optionally a screenshot through SocialConnector. ShareScreenshot asks the
 * FormManager to capture the GameView at the canvas size. Its callback builds the image path and
 * calls the same private Share that ShareText uses, which runs a coroutine to its end and waits
 * for the image file before sharing.
 */
using System.Collections;
using System.IO;
using UnityEngine;

namespace ext.util {
	public static class SNSShareUtil {
		public delegate void OnCaptureCompleted();

		public static void ShareText(string text, string url) {
			// Null or empty text and URL are turned into an empty string before sharing.
			text = !string.IsNullOrEmpty(text) ? text : string.Empty;
			url = !string.IsNullOrEmpty(url) ? url : string.Empty;
			Share(text, url, null);
		}

		public static void ShareScreenshot(string text, string url, OnCaptureCompleted method = null) {
			text = !string.IsNullOrEmpty(text) ? text : string.Empty;
			url = !string.IsNullOrEmpty(url) ? url : string.Empty;
			kairo.unity.native.KairoPlugin.DeleteTmpCaptureDirectory();
			bool capture_flag = false;
			form.FormManager.GetInstance().Capture(surface.GameView.GetInstance(), GetCaptureTables(), new kairo.unity.form.FormManagerBase.OnCaptureCompleted(delegate(string[] files) {
				// The caller's callback runs before the file check, even when the capture produced
				// no files.
				if (method != null) {
					method();
				}
				if (files == null || files.Length == 0) {
					return;
				}
				string dir = Application.persistentDataPath;
				// The path is cut at its first "/Android", so
				// "/storage/emulated/0/Android/data/x/files" becomes "/storage/emulated/0". Then
				// "/welmelia/" and the first captured file name are appended, and any later files
				// are ignored.
				if (dir.IndexOf("/Android") >= 0) {
					dir = dir.Substring(0, dir.IndexOf("/Android"));
				}
				dir += "/welmelia/";
				string textureUrl = dir + files[0];
				kairo.unity.util.Log.Println("[SNSShareUtil.ShareScreenshot] textureUrl = " + textureUrl);
				Share(text, url, textureUrl);
			}), capture_flag, true);
		}

		// No engine runs coroutines here: the share coroutine is run to its end at once (the capture has written its file).
		private static void Share(string text, string url, string textureUrl = null) {
			IEnumerator share = Share(new GameObject(), text, url, textureUrl);
			while (share.MoveNext()) {
			}
		}

		private static IEnumerator Share(GameObject obj, string text, string url, string textureUrl = null) {
			if (textureUrl != null) {
				// The drain loop ignores the yielded WaitForEndOfFrame objects, so this loop keeps
				// polling File.Exists until the captured file appears, then yields once more.
				do {
					yield return new WaitForEndOfFrame();
				} while (!File.Exists(textureUrl));
				yield return new WaitForEndOfFrame();
			}
			SocialConnector.Share(text, url, textureUrl);
			// Destroys the throwaway GameObject that the drain method created.
			UnityEngine.Object.Destroy(obj);
		}

		private static string[] GetCaptureTables() {
			kairo.unity.ui.Canvas canvas = kairo.unity.ui.Canvas.GetInstance();
			int width = canvas.GetWidth();
			int height = canvas.GetHeight();
			// A 640 by 960 canvas gives the single entry "640:960,_share_screenshot".
			return new string[] { width + ":" + height + ",_share_screenshot" };
		}
	}
}
