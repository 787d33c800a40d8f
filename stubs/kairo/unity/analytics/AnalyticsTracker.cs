// Stand-in for the framework's analytics tracker: records each page view instead of sending it.
using System.Collections.Generic;

namespace kairo.unity.analytics {
	public static class AnalyticsTracker {
		// Every page tracked, oldest first.
		public static readonly List<string> PageViews = new List<string>();

		public static void TrackPageView(bool packageName, string id, string page) {
			PageViews.Add(page);
		}
	}
}
