/*
 * Static helpers that join path segments into one slash-separated page name and pass it, with a
 * property ID and the packageName flag, to the page-view tracker in kairo.unity.analytics.
 */
namespace analytics {
  public class AnalyticsTracker {
    private const string PROPERTY_ID = "UA-00000000-0"; // This value should be specified by method arguments.

                                                        /*プロパティID Google Analyticsのソリューション概要説明のトラッキングID参照
                                                        分析のデータの取得先のプロジェクトのIDを確認する。 */
    public AnalyticsTracker() {}

    public static void TrackPageView(bool packageName, params string[] p) {
      TrackPageViewId(packageName, PROPERTY_ID, p);
    }

    public static void TrackPageViewId(bool packageName, string id, params string[] p) {
      string buf = string.Empty;
      // A '/' is added only between entries: {"menu","shop"} gives "menu/shop", a single segment
      // gives itself unchanged, and no segments give an empty string.
      for (int i = 0; i < p.Length; i++) {
        if (i != 0) {
          buf += "/";
        }
        buf += p[i];
      }
      kairo.unity.analytics.AnalyticsTracker.TrackPageView(packageName, id, buf);
    }

    public static void DispatchPageView() {}

  } //:-) class AnalyticsTracker

} //:-) namespace analytics
