namespace cfg {
	/// <summary>Fixed game data constants.</summary>
	public static class Data {
		public const int RND_100 = 100;
	}
}
