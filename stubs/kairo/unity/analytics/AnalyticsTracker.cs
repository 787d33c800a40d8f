// Stand-in for the framework's analytics tracker: records each page view instead of sending it.
using System.Collections.Generic;

namespace kairo.unity.analytics {
	public static class AnalyticsTracker {
		// Every page tracked with its property id, oldest first.
		public static readonly List<(string Id, string Page)> PageViews = new List<(string Id, string Page)>();

		public static void TrackPageView(bool packageName, string id, string page) {
			PageViews.Add((id, page));
		}
	}
}
