// Stand-in for the framework's JarInflater: reads the entries of a zip archive held in a byte array.
using System.IO;
using System.IO.Compression;

namespace kairo.unity.io {
	public class JarInflater {
		private readonly byte[] archive_;

		public JarInflater(byte[] archive) {
			archive_ = archive;
		}

		// The entry's bytes as a stream; throws FileNotFoundException when the archive has no such entry.
		public java.io.InputStream GetInputStream(string name) {
			using (ZipArchive zip = new ZipArchive(new MemoryStream(archive_), ZipArchiveMode.Read)) {
				ZipArchiveEntry entry = zip.GetEntry(name);
				if (entry == null) {
					throw new FileNotFoundException("JarInflater: no entry " + name);
				}
				using (Stream s = entry.Open()) {
					MemoryStream m = new MemoryStream();
					s.CopyTo(m);
					return new java.io.ByteArrayInputStream(m.ToArray());
				}
			}
		}
	}
}
