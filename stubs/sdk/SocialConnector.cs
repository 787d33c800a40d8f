// Stand-in for the native share-sheet plugin: records each share (text, url, image path) instead of opening a sheet.
using System.Collections.Generic;

public static class SocialConnector {
	public static readonly List<(string Text, string Url, string ImagePath)> Shared = new List<(string Text, string Url, string ImagePath)>();

	public static void Share(string text, string url, string textureUrl) {
		Shared.Add((text, url, textureUrl));
	}
}
