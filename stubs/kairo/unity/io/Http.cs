// Stand-in for the framework's Http: a real HTTP client over System.Net.Http.
using System.IO;
using System.Net.Http;

namespace kairo.unity.io {
	public static class Http {
		private static readonly HttpClient client_ = new HttpClient();

		// Sends data to url (POST when post, else GET) and returns the response body; throws on a failed request or a non-success status.
		public static byte[] Connect(string url, byte[] data, bool post) {
			using (HttpRequestMessage req = new HttpRequestMessage(post ? HttpMethod.Post : HttpMethod.Get, url)) {
				if (post && data != null) {
					req.Content = new ByteArrayContent(data);
					req.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/octet-stream");
				}
				using (HttpResponseMessage res = client_.Send(req)) {
					res.EnsureSuccessStatusCode();
					MemoryStream m = new MemoryStream();
					res.Content.ReadAsStream().CopyTo(m);
					return m.ToArray();
				}
			}
		}
	}
}
