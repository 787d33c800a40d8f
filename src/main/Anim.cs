// Shared animation offset tables of the game screen (filled by GameForm.DrawScreen and GameForm.SaveUploadAndObjects).
namespace main {
	public class Anim {
		public static int[] TJump_1;
		public static int[][] TTop_1;
		public static int[] TPururu_1;
		public static int[] TUp_1;

		// Back to zeros, as the tables are first made.
		public static void Init(int[] table) {
			System.Array.Clear(table, 0, table.Length);
		}

		public static void Init(int[][] table) {
			for (int i = 0; i < table.Length; i++) {
				Init(table[i]);
			}
		}
	}
}
