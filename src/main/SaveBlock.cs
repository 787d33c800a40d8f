// A save block of AppData (sysSave_, save_): int slots and binary records.
namespace main {
	public class SaveBlock {
		public int[] ints;
		public byte[][] bins;

		public SaveBlock(int intCount, int binCount) {
			ints = new int[intCount];
			bins = new byte[binCount][];
		}
	}
}
