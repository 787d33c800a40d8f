// Stand-in for the framework's RecordStore: numbered stores of numbered records, each record a file under Application.persistentDataPath so it survives a restart.
using System.IO;

namespace kairo.unity.io {
	public class RecordStore {
		private readonly string dir_;

		private RecordStore(string dir) {
			dir_ = dir;
		}

		private static string Dir(int id) {
			return Path.Combine(UnityEngine.Application.persistentDataPath, "RecordStore", id.ToString());
		}

		// Opens store id, made empty when it does not exist yet.
		public static RecordStore OpenRecordStore(int id) {
			string dir = Dir(id);
			Directory.CreateDirectory(dir);
			return new RecordStore(dir);
		}

		// Makes store id empty (its records are deleted).
		public static void CreateRecordStore(int id = 0) {
			string dir = Dir(id);
			if (Directory.Exists(dir)) {
				Directory.Delete(dir, true);
			}
			Directory.CreateDirectory(dir);
		}

		private string File_(int index) {
			return Path.Combine(dir_, index + ".rec");
		}

		public int GetNumRecords() {
			int n = 0;
			while (File.Exists(File_(n))) {
				n++;
			}
			return n;
		}

		// Adds a record of size bytes, all zero; returns its index.
		public int AddRecord(int size) {
			return AddRecord(new byte[size]);
		}

		// Adds a record holding data; returns its index.
		public int AddRecord(byte[] data) {
			int index = GetNumRecords();
			File.WriteAllBytes(File_(index), data);
			return index;
		}

		public byte[] ReadRecord(int index) {
			if (!File.Exists(File_(index))) {
				throw new IOException("RecordStore: no record " + index + " in " + dir_);
			}
			return File.ReadAllBytes(File_(index));
		}

		public void SetRecord(int index, byte[] data) {
			if (!File.Exists(File_(index))) {
				throw new IOException("RecordStore: no record " + index + " in " + dir_);
			}
			File.WriteAllBytes(File_(index), data);
		}

		// Records are written as they change, so closing has nothing left to do.
		public void CloseRecordStore() {
		}
	}
}
